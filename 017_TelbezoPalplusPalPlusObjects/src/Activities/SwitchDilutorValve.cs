/*
 * Declares an activity type holding a machine-object reference named Dilutor and an integer
 * ValvePosition.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(SwitchDilutorValve))]
    public class SwitchDilutorValve : ActivityData
    {
        /// <summary>
        /// Passes an existing ActivityData to the base constructor; the public constructor takes
        /// none.
        /// </summary>
        internal SwitchDilutorValve(ActivityData dataObject) : base(dataObject) { }

        public SwitchDilutorValve() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(SwitchDilutorValve).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Both accessors are keyed by nameof and rebuilt on every property read.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Dilutor => new ParameterAccessor<MachineObjectReference>(this, nameof(Dilutor));
        public ParameterAccessor<int> ValvePosition => new ParameterAccessor<int>(this, nameof(ValvePosition));
    }
}
