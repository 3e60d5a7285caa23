/*
 * Declares an activity type with one machine-object reference parameter.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(UnmountManuallyTool))]
    public class UnmountManuallyTool : ActivityData
    {
        internal UnmountManuallyTool(ActivityData dataObject) : base(dataObject) { }

        public UnmountManuallyTool() { }

        /// <summary>
        /// Reads the name from the ModelObject attribute, set via nameof to the class name.
        /// </summary>
        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(UnmountManuallyTool).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Keyed by the literal "machineObject", which does not match the property name's casing
        /// and is unaffected by renaming MachineObject.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
    }
}
