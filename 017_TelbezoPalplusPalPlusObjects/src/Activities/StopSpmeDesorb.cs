/*
 * Declares a parameterless activity type whose TypeName comes from its ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StopSpmeDesorb))]
    public class StopSpmeDesorb : ActivityData
    {
        /// <summary>
        /// Internal, so only this assembly can wrap an existing ActivityData as this type.
        /// </summary>
        internal StopSpmeDesorb(ActivityData dataObject) : base(dataObject) { }

        public StopSpmeDesorb() { }

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => typeof(StopSpmeDesorb).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
    }
}
