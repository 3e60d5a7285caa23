/*
 * ActivityData subclass registered through its ModelObject attribute as an Activity, with five
 * parameters: a machine object reference Stirrer, a double Speed, a bool State, and doubles OnTime
 * and OffTime. Each parameter is reached through a typed accessor built from this instance and the
 * parameter's key string. The static TypeName reads the registered name back from the attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "SetStirrer")]
    public class SetStirrer : ActivityData
    {
        #region Constructors

        internal SetStirrer(ActivityData dataObject) : base(dataObject) { }

        public SetStirrer() : base() { }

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
                // Reflection looks only at attributes declared on this exact class; if the
                // ModelObject attribute were removed, the [0] index would throw on the first
                // TypeName read.
                return typeof(SetStirrer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<MachineObjectReference> Stirrer
        {
            // Every read of Stirrer constructs a new accessor; the class stores no parameter
            // values itself.
            get { return new ParameterAccessor<MachineObjectReference>(this, "Stirrer"); }
        }

        public ParameterAccessor<double> Speed
        {
            get { return new ParameterAccessor<double>(this, "Speed"); }
        }

        public ParameterAccessor<bool> State
        {
            get { return new ParameterAccessor<bool>(this, "State"); }
        }

        public ParameterAccessor<double> OnTime
        {
            get { return new ParameterAccessor<double>(this, "OnTime"); }
        }

        public ParameterAccessor<double> OffTime
        {
            get { return new ParameterAccessor<double>(this, "OffTime"); }
        }

        #endregion
    }
}
