/*
 * Typed wrapper for the DefineLiquidContainerUtility activity, holding a machine object reference,
 * an int index and a double volume; TypeName reads the type name from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DefineLiquidContainerUtility")]
    public class DefineLiquidContainerUtility : ActivityData
    {
        internal DefineLiquidContainerUtility(ActivityData dataObject) : base(dataObject) { }
        public DefineLiquidContainerUtility() : base() { }
        /// <summary>
        /// The name associated with the DefineLiquidContainerUtility activity.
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
                return (typeof(DefineLiquidContainerUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject {
            get {
                // This key is lowercase "machineObject", while the Index and Volume keys match
                // their property names exactly.
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }

        public ParameterAccessor<int> Index {
            get {
                return new ParameterAccessor<int>(this, "Index");
            }
        }

        /// <summary>
        /// Volume is passed through as a double; this class applies no unit conversion or range
        /// check to it, and the same holds for Index.
        /// </summary>
        public ParameterAccessor<double> Volume {
            get {
                return new ParameterAccessor<double>(this, "Volume");
            }
        }
    }
}
