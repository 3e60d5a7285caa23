/*
 * Typed wrapper for the DisableCentrifugeRotorUtility activity with a bool OpenCover flag and the
 * machine object it acts on; TypeName reads the name from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DisableCentrifugeRotorUtility")]
    public class DisableCentrifugeRotorUtility : ActivityData
    {
        internal DisableCentrifugeRotorUtility(ActivityData dataObject) : base(dataObject) { }
        public DisableCentrifugeRotorUtility() : base() { }
        /// <summary>
        /// The name associated with the DisableCentrifugeRotorUtility activity.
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
                return (typeof(DisableCentrifugeRotorUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        /// <summary>
        /// OpenCover's key matches its property name, whereas MachineObject below uses the
        /// lowercase key "machineObject".
        /// </summary>
        public ParameterAccessor<bool> OpenCover {
            get {
                return new ParameterAccessor<bool>(this, "OpenCover");
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject {
            get {
                // Each read returns a new accessor over this instance, so keeping one accessor and
                // reading the property again gives two objects bound to the same key.
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
