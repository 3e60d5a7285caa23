/*
 * Exposes the MoveToActiveLoadPositionUtility activity over ActivityData with a single
 * machine-object parameter stored under "machineObject". TypeName is read from the class's
 * ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MoveToActiveLoadPositionUtility")]
    public class MoveToActiveLoadPositionUtility : ActivityData
    {
        #region Construction

        internal MoveToActiveLoadPositionUtility(ActivityData dataObject) : base(dataObject)
        {
        }

        public MoveToActiveLoadPositionUtility()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// The attribute is looked up by reflection on every read. Inherit is false, and [0] throws
        /// if the attribute is missing.
        /// </summary>
        private static ModelObjectAttribute Metadata => 
            typeof(MoveToActiveLoadPositionUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        #endregion
    }
}
