/*
 * Exposes the LeaveObject activity over ActivityData with three value parameters: a double
 * StripDistance and two bool flags, LeaveDrawerOpen and WipeOff. TypeName comes from the class's
 * ModelObject attribute.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LeaveObject")]
    public class LeaveObject : ActivityData
    {
        #region Construction

        internal LeaveObject(ActivityData dataObject) : base(dataObject)
        {
        }

        public LeaveObject()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(LeaveObject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// Like the other keys here, "StripDistance" matches its property name exactly, and each
        /// read creates a new accessor.
        /// </summary>
        public ParameterAccessor<double> StripDistance => new ParameterAccessor<double>(this, "StripDistance");
        public ParameterAccessor<bool> LeaveDrawerOpen => new ParameterAccessor<bool>(this, "LeaveDrawerOpen");
        public ParameterAccessor<bool> WipeOff => new ParameterAccessor<bool>(this, "WipeOff");
        #endregion
    }
}
