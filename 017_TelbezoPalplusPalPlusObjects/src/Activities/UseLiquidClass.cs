/*
 * Declares an activity type whose parameters are a LiquidClass, held as a machine-object reference
 * rather than a value, and a boolean MultiDispense.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(UseLiquidClass))]
    public class UseLiquidClass : ActivityData
    {
        internal UseLiquidClass(ActivityData dataObject) : base(dataObject) { }

        public UseLiquidClass() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(UseLiquidClass).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Both keys are literals matching the property names; each read returns a fresh accessor
        /// bound to this activity.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> LiquidClass => new ParameterAccessor<MachineObjectReference>(this, "LiquidClass");
        public ParameterAccessor<bool> MultiDispense => new ParameterAccessor<bool>(this, "MultiDispense");
    }
}
