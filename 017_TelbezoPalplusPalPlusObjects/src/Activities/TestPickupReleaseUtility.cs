/*
 * Declares an activity type holding two machine-object references, one keyed "machineObject" and
 * one keyed "robotArm".
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(TestPickupReleaseUtility))]
    public class TestPickupReleaseUtility : ActivityData
    {
        internal TestPickupReleaseUtility(ActivityData dataObject) : base(dataObject) { }

        public TestPickupReleaseUtility() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(TestPickupReleaseUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Both keys are lower camel case literals, so they differ in case from the property names
        /// and stay fixed if the properties are renamed.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        public ParameterAccessor<MachineObjectReference> RobotArm => new ParameterAccessor<MachineObjectReference>(this, "robotArm");
    }
}
