/*
 * Declares an activity type carrying a single machine-object reference parameter.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StopStepperAxisUtility))]
    public class StopStepperAxisUtility : ActivityData
    {
        internal StopStepperAxisUtility(ActivityData dataObject) : base(dataObject) { }

        public StopStepperAxisUtility() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(StopStepperAxisUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// The parameter name is the literal "machineObject", lower camel case and not nameof, so
        /// it differs from the property name and stays unchanged if the property is renamed.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
    }
}
