/*
 * Declares an activity type with a single machine-object reference parameter named Target.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(ValidateTemperatureControl))]
    public class ValidateTemperatureControl : ActivityData
    {
        /// <summary>
        /// Lets this assembly view an existing ActivityData as this type; the public constructor is
        /// parameterless.
        /// </summary>
        internal ValidateTemperatureControl(ActivityData dataObject) : base(dataObject) { }

        public ValidateTemperatureControl() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(ValidateTemperatureControl).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Keyed by nameof, so the name follows the property.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, nameof(Target));
    }
}
