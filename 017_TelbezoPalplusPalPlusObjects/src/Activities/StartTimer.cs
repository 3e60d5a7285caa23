/*
 * Activity model object with one int parameter keyed "Timer", the same key and type used by
 * StartPurgeSyringe; TypeName returns the name held in the ModelObject attribute.
 */
using System.ComponentModel;

using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "StartTimer")]
    public class StartTimer : ActivityData
    {
        #region Constructors

        internal StartTimer(ActivityData dataObject) : base(dataObject) { }

        public StartTimer() : base() { }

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
                return typeof(StartTimer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #endregion

        #region ParameterAccessors

        public ParameterAccessor<int> Timer
        {
            // A new accessor is built on each read from this instance and the "Timer" key; nothing
            // is stored in the class.
            get { return new ParameterAccessor<int>(this, "Timer"); }
        }

        #endregion
    }
}
