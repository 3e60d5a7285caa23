/*
 * Declares an activity type pairing a machine-object reference, Target, with an integer Index
 * parameter.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(SwitchCentrifugePosition))]
    public class SwitchCentrifugePosition : ActivityData
    {
        internal SwitchCentrifugePosition(ActivityData dataObject) : base(dataObject) { }

        public SwitchCentrifugePosition() { }

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Attribute lookup happens on each TypeName read, and a missing attribute would make index
        /// [0] throw.
        /// </summary>
        private static ModelObjectAttribute Metadata => typeof(SwitchCentrifugePosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, nameof(Target));
        /// <summary>
        /// Index is keyed by nameof, unlike the literal "Index" in SwitchCentrifugePositionUtility.
        /// </summary>
        public ParameterAccessor<int> Index => new ParameterAccessor<int>(this, nameof(Index));
    }
}
