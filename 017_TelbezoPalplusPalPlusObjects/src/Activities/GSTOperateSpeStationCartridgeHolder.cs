/*
 * Declares an activity type with a machine-object target and an integer position as its
 * parameters, exposed through typed accessors built on ActivityData.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 操作卡匣座的卡匣閘門開關
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTOperateSpeStationCartridgeHolder")]

    public class GSTOperateSpeStationCartridgeHolder : ActivityData
    {
        /// <summary>
        /// The internal constructor hands an existing ActivityData to the base, while the public
        /// parameterless one starts from the base default.
        /// </summary>
        internal GSTOperateSpeStationCartridgeHolder(ActivityData dataObject) : base(dataObject) { }

        public GSTOperateSpeStationCartridgeHolder() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Reads the attribute through reflection per call; TypeName relies on it.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTOperateSpeStationCartridgeHolder).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        /// <summary>
        /// Position is keyed "Position" and stored as int, with no range enforced in this class.
        /// </summary>
        public ParameterAccessor<int> Position
        { get { return new ParameterAccessor<int>(this, "Position"); } }

        #endregion

    }
}
