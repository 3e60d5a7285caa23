/*
 * Declares an activity type whose only parameter is a machine-object reference named Target.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(SwitchOffHeater))]
    public class SwitchOffHeater : ActivityData
    {
        internal SwitchOffHeater(ActivityData dataObject) : base(dataObject) { }

        public SwitchOffHeater() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(SwitchOffHeater).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// A new accessor is created on each read, keyed by nameof so the parameter name matches
        /// the property.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, nameof(Target));
    }
}
