/*
 * Declares an activity type with two machine-object references, Source and VortexMixer, two
 * doubles, VortexMixerSpeed and Time, and a boolean LeaveDrawerOpen.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(VortexVial))]
    public class VortexVial : ActivityData
    {
        internal VortexVial(ActivityData dataObject) : base(dataObject) { }

        public VortexVial() { }

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Throws at index [0] only if the attribute is absent from this class.
        /// </summary>
        private static ModelObjectAttribute Metadata => typeof(VortexVial).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// All five keys are literals equal to their property names, so a property rename must be
        /// mirrored in the string by hand.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Source => new ParameterAccessor<MachineObjectReference>(this, "Source");
        public ParameterAccessor<double> VortexMixerSpeed => new ParameterAccessor<double>(this, "VortexMixerSpeed");
        public ParameterAccessor<MachineObjectReference> VortexMixer => new ParameterAccessor<MachineObjectReference>(this, "VortexMixer");
        public ParameterAccessor<double> Time => new ParameterAccessor<double>(this, "Time");
        public ParameterAccessor<bool> LeaveDrawerOpen => new ParameterAccessor<bool>(this, "LeaveDrawerOpen");
    }
}
