/*
 * Declares an activity type with a machine-object target and an integer direction, both exposed as
 * typed accessors over ActivityData.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 移動卡匣上下板
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTMoveSpeStationLifter")]

    public class GSTMoveSpeStationLifter : ActivityData
    {
        /// <summary>
        /// Wraps an existing ActivityData through the base constructor; because it is internal,
        /// only this assembly can build one this way.
        /// </summary>
        internal GSTMoveSpeStationLifter(ActivityData dataObject) : base(dataObject) { }

        public GSTMoveSpeStationLifter() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// The attribute is fetched by reflection each time and is not cached.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTMoveSpeStationLifter).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        /// <summary>
        /// Direction is an int under the "Direction" key, and no range is checked here.
        /// </summary>
        public ParameterAccessor<int> Direction
        { get { return new ParameterAccessor<int>(this, "Direction"); } }

        #endregion

    }
}
