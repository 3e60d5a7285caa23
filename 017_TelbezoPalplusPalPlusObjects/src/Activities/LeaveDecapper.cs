/*
 * Exposes the LeaveDeCapper activity over ActivityData with one Target parameter that names a
 * machine object. TypeName is taken from the ModelObject attribute on the class.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LeaveDeCapper")]
    public class LeaveDeCapper : ActivityData
    {
        #region Construction

        /// <summary>
        /// This constructor is internal, so only this assembly can wrap an existing ActivityData
        /// record as this activity type.
        /// </summary>
        internal LeaveDeCapper(ActivityData dataObject) : base(dataObject)
        {
        }

        public LeaveDeCapper()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(LeaveDeCapper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, "Target");
        #endregion
    }
}
