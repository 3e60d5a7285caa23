/*
 * Typed wrapper for the DisablePalDriveUtility activity, exposing a single machine object
 * parameter; TypeName gives the name held in the class's ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DisablePalDriveUtility")]
    public class DisablePalDriveUtility : ActivityData
    {
        internal DisablePalDriveUtility(ActivityData dataObject) : base(dataObject) { }
        public DisablePalDriveUtility() : base() { }
        /// <summary>
        /// The name associated with the DisablePalDriveUtility activity.
        /// </summary>
        public static string TypeName
        {
            get
            {
                return Metadata.Name;
            }
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Only the first ModelObjectAttribute found on this exact class is used; inherited
                // attributes are excluded.
                return (typeof(DisablePalDriveUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject {
            get {
                // The lowercase key "machineObject" is shared with the other utility activities,
                // and each is bound to its own activity instance through this.
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
