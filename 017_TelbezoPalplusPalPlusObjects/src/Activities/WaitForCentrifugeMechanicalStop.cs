/*
 * Declares an activity type with a machine-object reference Target and a double Timeout parameter.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(WaitForCentrifugeMechanicalStop))]
    public class WaitForCentrifugeMechanicalStop : ActivityData
    {
        internal WaitForCentrifugeMechanicalStop(ActivityData dataObject) : base(dataObject) { }

        public WaitForCentrifugeMechanicalStop() { }

        /// <summary>
        /// Re-reads the attribute by reflection on every call.
        /// </summary>
        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(WaitForCentrifugeMechanicalStop).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, nameof(Target));
        /// <summary>
        /// Timeout uses a literal key while Target uses nameof; both match their property names,
        /// but only Target's follows a rename.
        /// </summary>
        public ParameterAccessor<double> Timeout => new ParameterAccessor<double>(this, "Timeout");
    }
}
