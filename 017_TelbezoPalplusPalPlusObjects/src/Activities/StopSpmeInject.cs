/*
 * Declares an activity type with no parameter accessors, identified through the name in its
 * ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StopSpmeInject))]
    public class StopSpmeInject : ActivityData
    {
        internal StopSpmeInject(ActivityData dataObject) : base(dataObject) { }

        public StopSpmeInject() { }

        /// <summary>
        /// Recomputed by reflection on each call, since Metadata is not cached.
        /// </summary>
        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(StopSpmeInject).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
    }
}
