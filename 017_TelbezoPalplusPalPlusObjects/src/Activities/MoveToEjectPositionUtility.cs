/*
 * Exposes the MoveToEjectPositionUtility activity over ActivityData with one machine-object
 * parameter. TypeName comes from its ModelObject attribute, which is found by reflection.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveToEjectPositionUtility")]
    public class MoveToEjectPositionUtility : ActivityData
    {
        #region Construction

        /// <summary>
        /// Only this assembly can wrap an existing ActivityData record as this type.
        /// </summary>
        internal MoveToEjectPositionUtility(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveToEjectPositionUtility()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(MoveToEjectPositionUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// A new accessor is built on each read, bound to this instance and the lower camel case
        /// key "machineObject".
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        #endregion
    }
}
