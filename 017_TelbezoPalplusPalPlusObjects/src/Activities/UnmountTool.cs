/*
 * Declares an activity type with a machine-object reference ParkSlot, a boolean
 * DisablePlungerCheck and a double RetractDistance.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(UnmountTool))]
    public class UnmountTool : ActivityData
    {
        internal UnmountTool(ActivityData dataObject) : base(dataObject) { }

        public UnmountTool() { }

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Evaluated per access via reflection, with index [0] requiring the attribute to be
        /// present.
        /// </summary>
        private static ModelObjectAttribute Metadata => typeof(UnmountTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Keys are literals identical to the property names; unlike nameof, they stay put if a
        /// property is renamed.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> ParkSlot => new ParameterAccessor<MachineObjectReference>(this, "ParkSlot");
        public ParameterAccessor<bool> DisablePlungerCheck => new ParameterAccessor<bool>(this, "DisablePlungerCheck");
        public ParameterAccessor<double> RetractDistance => new ParameterAccessor<double>(this, "RetractDistance");
    }
}
