/*
 * Activity model object whose single parameter is an int keyed "Function". It can be created empty
 * or from an existing ActivityData, and its static TypeName returns the name recorded in its
 * ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetSuctionCup")]
    public class SetSuctionCup : ActivityData
    {
        #region Constructors

        internal SetSuctionCup(ActivityData dataObject) : base(dataObject) { }

        public SetSuctionCup() : base() { }

        #endregion

        #region Supporting Static ReadOnly Fields (for user convenience)

        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        #endregion

        #region Private Properties

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The as cast cannot give null here, because only ModelObjectAttribute instances
                // are requested; a missing attribute fails at the [0] index instead.
                return typeof(SetSuctionCup).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<int> Function
        {
            // The string passed here is the parameter key; the property name plays no part in it.
            get { return new ParameterAccessor<int>(this, "Function"); }
        }

        #endregion
    }
}
