/*
 * Declares an activity type with one machine-object reference parameter, Signal.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(WaitForSyncSignal))]
    public class WaitForSyncSignal : ActivityData
    {
        internal WaitForSyncSignal(ActivityData dataObject) : base(dataObject) { }

        public WaitForSyncSignal() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(WaitForSyncSignal).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Keyed by nameof and rebuilt per read, each accessor bound to this instance.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Signal => new ParameterAccessor<MachineObjectReference>(this, nameof(Signal));
    }
}
