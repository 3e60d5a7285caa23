/*
 * Declares an activity type with integer Axis and Repetitions parameters and a double TorqueLimit.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(Wiggle))]
    public class Wiggle : ActivityData
    {
        internal Wiggle(ActivityData dataObject) : base(dataObject) { }

        public Wiggle() { }

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Indexing [0] assumes the ModelObject attribute is present on this class.
        /// </summary>
        private static ModelObjectAttribute Metadata => typeof(Wiggle).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// All three keys come from nameof, so each parameter name always equals its property name.
        /// </summary>
        public ParameterAccessor<int> Axis => new ParameterAccessor<int>(this, nameof(Axis));
        public ParameterAccessor<int> Repetitions => new ParameterAccessor<int>(this, nameof(Repetitions));
        public ParameterAccessor<double> TorqueLimit => new ParameterAccessor<double>(this, nameof(TorqueLimit));
    }
}
