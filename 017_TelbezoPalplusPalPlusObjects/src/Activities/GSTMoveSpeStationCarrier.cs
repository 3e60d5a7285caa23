/*
 * Declares an activity type with three parameters: a machine-object target and two integers. Each
 * parameter is reached through its own typed accessor over the ActivityData base, and TypeName
 * comes from the class's ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 移動卡匣座橫移 取放Carrier的動作
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTMoveSpeStationCarrier")]

    public class GSTMoveSpeStationCarrier : ActivityData
    {
        internal GSTMoveSpeStationCarrier(ActivityData dataObject) : base(dataObject) { }

        public GSTMoveSpeStationCarrier() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Reflection runs on every call; indexing [0] depends on the ModelObject attribute staying
        /// on this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTMoveSpeStationCarrier).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        /// <summary>
        /// Direction and Position are plain int parameters; this class checks no range on either
        /// value.
        /// </summary>
        public ParameterAccessor<int> Direction
        { get { return new ParameterAccessor<int>(this, "Direction"); } }
        /// <summary>
        /// Like the other accessors, a new instance is created on each read, keyed by "Position".
        /// </summary>
        public ParameterAccessor<int> Position
        { get { return new ParameterAccessor<int>(this, "Position"); } }

        #endregion

    }
}
