/*
 * Defines an activity type registered under its class name, exposing one double parameter, Volume.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;

    [ModelObject(ModelObjectType.Activity, nameof(StopPurgeSyringe))]
    public class StopPurgeSyringe : ActivityData
    {
        internal StopPurgeSyringe(ActivityData dataObject) : base(dataObject) { }

        public StopPurgeSyringe() { }

        public static string TypeName => Metadata.Name;

        /// <summary>
        /// Looked up by reflection on every access; index [0] throws if the ModelObject attribute
        /// is removed.
        /// </summary>
        private static ModelObjectAttribute Metadata => typeof(StopPurgeSyringe).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
        public ParameterAccessor<double> Volume => new ParameterAccessor<double>(this, nameof(Volume));
    }
}
