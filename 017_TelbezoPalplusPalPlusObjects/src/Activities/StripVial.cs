/*
 * Declares an activity type with two double parameters, Distance and ZRetract, and a TypeName
 * taken from its ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StripVial))]
    public class StripVial : ActivityData
    {
        internal StripVial(ActivityData dataObject) : base(dataObject) { }

        public StripVial() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(StripVial).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        /// <summary>
        /// Both keys use nameof, so renaming Distance or ZRetract also changes the parameter name
        /// the accessor is created with.
        /// </summary>
        public ParameterAccessor<double> Distance => new ParameterAccessor<double>(this, nameof(Distance));
        public ParameterAccessor<double> ZRetract => new ParameterAccessor<double>(this, nameof(ZRetract));
    }
}
