/*
 * Declares an activity type whose single parameter is a machine-object reference named
 * Chromatograph, with its TypeName read from the ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(WaitForChromatograph))]
    public class WaitForChromatograph : ActivityData
    {
        internal WaitForChromatograph(ActivityData dataObject) : base(dataObject) { }

        public WaitForChromatograph() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(WaitForChromatograph).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// A new accessor is made on each read, keyed by nameof so the name tracks the property.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Chromatograph => new ParameterAccessor<MachineObjectReference>(this, nameof(Chromatograph));
    }
}
