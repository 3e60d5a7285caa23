/*
 * Declares an activity type with a machine-object reference Target and an integer Position
 * parameter.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(SwitchGasValve))]
    public class SwitchGasValve : ActivityData
    {
        internal SwitchGasValve(ActivityData dataObject) : base(dataObject) { }

        public SwitchGasValve() { }

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Reflection with inherit false returns only the ModelObject attribute declared on this
        /// class, read anew on each access and taken from the first array element.
        /// </summary>
        private static ModelObjectAttribute Metadata => typeof(SwitchGasValve).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, nameof(Target));
        public ParameterAccessor<int> Position => new ParameterAccessor<int>(this, nameof(Position));
    }
}
