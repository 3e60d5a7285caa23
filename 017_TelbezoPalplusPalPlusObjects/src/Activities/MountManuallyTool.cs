/*
 * Exposes the MountManuallyTool activity over ActivityData with one machine-object parameter.
 * TypeName comes from the ModelObject attribute, which is found on the class by reflection.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "MountManuallyTool")]
    public class MountManuallyTool : ActivityData
    {
        #region Construction

        internal MountManuallyTool(ActivityData dataObject) : base(dataObject)
        {
        }

        public MountManuallyTool()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(MountManuallyTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        /// <summary>
        /// The key "machineObject" starts in lower case even though the property name does not.
        /// Renaming the property leaves the key unchanged.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        #endregion
    }
}
