/*
 * Typed wrapper for the ParkTool activity, built like EnablePalDriveUtility: the command name
 * comes from its ModelObject attribute by reflection, and one MachineObjectReference parameter is
 * exposed through a ParameterAccessor.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Parks the mounted tool in a park slot.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ParkTool")]
    public class ParkTool : ActivityData
    {
        internal ParkTool(ActivityData dataObject) : base(dataObject) { }
        public ParkTool() : base() { }

        /// <summary>
        /// The name associated with the ParkTool activity.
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
                // Yields "ParkTool", the same command string as the driver's ParkTool type, which
                // is a different class in another namespace.
                return (typeof(ParkTool).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> Slot
        {
            get
            {
                // The key "Slot" is capitalized while EnablePalDriveUtility uses "machineObject",
                // so each key has to be copied exactly rather than derived from a casing rule.
                return new ParameterAccessor<MachineObjectReference>(this, "Slot");
            }
        }
    }
}
