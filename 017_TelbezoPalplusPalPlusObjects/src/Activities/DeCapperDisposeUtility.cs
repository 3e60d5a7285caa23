/*
 * Typed wrapper for the DeCapperDisposeUtility activity with two machine object parameters, the
 * object acted on and a robot arm; TypeName reads the name from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DeCapperDisposeUtility")]
    public class DeCapperDisposeUtility : ActivityData
    {
        internal DeCapperDisposeUtility(ActivityData dataObject) : base(dataObject) { }
        public DeCapperDisposeUtility() : base() { }
        /// <summary>
        /// The name associated with the DeCapperDisposeUtility activity.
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
                return (typeof(DeCapperDisposeUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }

        public ParameterAccessor<MachineObjectReference> RobotArm
        {
            get
            {
                // Both keys in this class are lowercase, "machineObject" and "robotArm", unlike
                // the property names. The accessors receive the strings passed here, so renaming a
                // property leaves its key unchanged.
                return new ParameterAccessor<MachineObjectReference>(this, "robotArm");
            }
        }
    }
}
