/*
 * Declares an activity type with a double Force parameter and a boolean StripInRack parameter.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StripTip))]
    public class StripTip : ActivityData
    {
        internal StripTip(ActivityData dataObject) : base(dataObject) { }

        public StripTip() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(StripTip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Each read creates a new accessor bound to this activity and keyed by nameof, matching
        /// the property name.
        /// </summary>
        public ParameterAccessor<double> Force => new ParameterAccessor<double>(this, nameof(Force));
        public ParameterAccessor<bool> StripInRack => new ParameterAccessor<bool>(this, nameof(StripInRack));
    }
}
