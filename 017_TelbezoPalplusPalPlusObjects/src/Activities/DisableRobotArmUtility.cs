/*
 * Typed wrapper for the DisableRobotArmUtility activity; its one parameter is the machine object
 * it targets, and TypeName reads the activity name from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DisableRobotArmUtility")]
    public class DisableRobotArmUtility : ActivityData
    {
        internal DisableRobotArmUtility(ActivityData dataObject) : base(dataObject) { }
        public DisableRobotArmUtility() : base() { }
        /// <summary>
        /// The name associated with the DisableRobotArmUtility activity.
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
                // GetCustomAttributes returns an empty array when the attribute is absent, and
                // indexing [0] then throws, so TypeName depends on the attribute above.
                return (typeof(DisableRobotArmUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject {
            get {
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
