/*
 * Declares an activity type carrying nine parameters: source and destination references, a
 * destination index, a Home integer, two leave flags, a penetration depth, and a motion factor and
 * option.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(TransportVial))]
    public class TransportVial : ActivityData
    {
        internal TransportVial(ActivityData dataObject) : base(dataObject) { }

        public TransportVial() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(TransportVial).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Every key here is a string literal equal to its property name; renaming a property does
        /// not change its key, so both must be edited together.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Source => new ParameterAccessor<MachineObjectReference>(this, "Source");
        public ParameterAccessor<MachineObjectReference> Destination => new ParameterAccessor<MachineObjectReference>(this, "Destination");
        public ParameterAccessor<int> DestinationIndex => new ParameterAccessor<int>(this, "DestinationIndex");
        public ParameterAccessor<int> Home => new ParameterAccessor<int>(this, "Home");
        public ParameterAccessor<bool> LeaveObject => new ParameterAccessor<bool>(this, "LeaveObject");
        public ParameterAccessor<bool> LeaveDrawerOpen => new ParameterAccessor<bool>(this, "LeaveDrawerOpen");
        /// <summary>
        /// Each accessor fixes its value type, so MotionFactor and the penetration depth are
        /// doubles while MotionOption, Home and DestinationIndex are ints.
        /// </summary>
        public ParameterAccessor<double> NeedleTransportPenetrationDepth => new ParameterAccessor<double>(this, "NeedleTransportPenetrationDepth");
        public ParameterAccessor<double> MotionFactor => new ParameterAccessor<double>(this, "MotionFactor");
        public ParameterAccessor<int> MotionOption => new ParameterAccessor<int>(this, "MotionOption");
    }
}
