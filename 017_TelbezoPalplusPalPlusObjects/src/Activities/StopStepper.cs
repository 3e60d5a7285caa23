/*
 * Declares an activity type with two parameters: a machine-object reference named Target and a
 * boolean WaitForTerm.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StopStepper))]
    public class StopStepper : ActivityData
    {
        internal StopStepper(ActivityData dataObject) : base(dataObject) { }

        public StopStepper() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(StopStepper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Each property builds a new accessor per read; nameof ties the parameter name to the
        /// property name, so renaming the property renames the parameter.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, nameof(Target));
        public ParameterAccessor<bool> WaitForTerm => new ParameterAccessor<bool>(this, nameof(WaitForTerm));
    }
}
