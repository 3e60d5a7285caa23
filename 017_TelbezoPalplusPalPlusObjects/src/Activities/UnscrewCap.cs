/*
 * Declares an activity type with a Target reference and two boolean parameters, Retighten and
 * SlipCheck.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(UnscrewCap))]
    public class UnscrewCap : ActivityData
    {
        internal UnscrewCap(ActivityData dataObject) : base(dataObject) { }

        public UnscrewCap() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(UnscrewCap).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Target is keyed by nameof while the two flags use literals; both forms currently give
        /// the same names, but only nameof follows a rename.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target => new ParameterAccessor<MachineObjectReference>(this, nameof(Target));
        public ParameterAccessor<bool> Retighten => new ParameterAccessor<bool>(this, "Retighten");
        public ParameterAccessor<bool> SlipCheck => new ParameterAccessor<bool>(this, "SlipCheck");
    }
}
