/*
 * Defines an activity type with no parameters of its own, named by its ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StopSpmeAdsorb))]
    public class StopSpmeAdsorb : ActivityData
    {
        internal StopSpmeAdsorb(ActivityData dataObject) : base(dataObject) { }

        public StopSpmeAdsorb() { }

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Passing false skips inherited attributes, so only this class's own attribute is found.
        /// </summary>
        private static ModelObjectAttribute Metadata => typeof(StopSpmeAdsorb).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
    }
}
