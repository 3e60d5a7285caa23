/*
 * Declares an activity type with a machine-object reference and an integer Index, both keyed by
 * string literals.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(SwitchCentrifugePositionUtility))]
    public class SwitchCentrifugePositionUtility : ActivityData
    {
        internal SwitchCentrifugePositionUtility(ActivityData dataObject) : base(dataObject) { }

        public SwitchCentrifugePositionUtility() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(SwitchCentrifugePositionUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// The key is lowercase "machineObject", differing in case from the property name.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        /// <summary>
        /// Here the literal equals the property name, but a rename of the property would not carry
        /// over to it.
        /// </summary>
        public ParameterAccessor<int> Index => new ParameterAccessor<int>(this, "Index");
    }
}
