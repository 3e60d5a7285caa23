/*
 * Typed wrapper for the DisableGasValveUtility activity; its only parameter is a machine object
 * reference, and TypeName returns "DisableGasValveUtility" as read from the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "DisableGasValveUtility")]
    public class DisableGasValveUtility : ActivityData
    {
        internal DisableGasValveUtility(ActivityData dataObject) : base(dataObject) { }
        public DisableGasValveUtility() : base() { }
        /// <summary>
        /// The name associated with the DisableGasValveUtility activity.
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
                // The lookup is fixed to typeof(DisableGasValveUtility), so its result does not
                // depend on which instance calls it.
                return (typeof(DisableGasValveUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject {
            get {
                // The key is lowercase "machineObject", like the other utility activities in this
                // namespace and unlike this property's name.
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
