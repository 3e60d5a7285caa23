/*
 * Typed wrapper for the DisableStepperAxisUtility activity carrying one machine object parameter;
 * TypeName returns the string given in the ModelObject attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    /// <summary>
    /// Changing this string changes TypeName, because the class name itself is never consulted.
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "DisableStepperAxisUtility")]
    public class DisableStepperAxisUtility : ActivityData
    {
        internal DisableStepperAxisUtility(ActivityData dataObject) : base(dataObject) { }
        public DisableStepperAxisUtility() : base() { }
        /// <summary>
        /// The name associated with the DisableStepperAxisUtility activity.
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
                return (typeof(DisableStepperAxisUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as ModelObjectAttribute;
            }
        }

        public ParameterAccessor<MachineObjectReference> MachineObject {
            get {
                // The property name and the key differ in case: the accessor gets "machineObject",
                // not "MachineObject".
                return new ParameterAccessor<MachineObjectReference>(this, "machineObject");
            }
        }
    }
}
