/*
 * Declares an activity type with a Vial reference, two leave flags and a motion factor and option,
 * a subset of the TransportVial parameters without source, destination or index.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(TransportVialHome))]
    public class TransportVialHome : ActivityData
    {
        internal TransportVialHome(ActivityData dataObject) : base(dataObject) { }

        public TransportVialHome() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(TransportVialHome).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Vial alone is keyed by nameof; the other four use literals that must be kept in step
        /// with their property names by hand.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Vial => new ParameterAccessor<MachineObjectReference>(this, nameof(Vial));
        public ParameterAccessor<bool> LeaveObject => new ParameterAccessor<bool>(this, "LeaveObject");
        public ParameterAccessor<bool> LeaveDrawerOpen => new ParameterAccessor<bool>(this, "LeaveDrawerOpen");
        public ParameterAccessor<double> MotionFactor => new ParameterAccessor<double>(this, "MotionFactor");
        public ParameterAccessor<int> MotionOption => new ParameterAccessor<int>(this, "MotionOption");
    }
}
