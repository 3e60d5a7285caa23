/*
 * Declares an activity type with a machine-object parameter and an integer position, each read
 * through its own typed accessor over the ActivityData base. Its registered name is taken from the
 * ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 操作卡匣座的 Trap 開關
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTOperateSpeStationCarrierTrapUtility")]

    public class GSTOperateSpeStationCarrierTrapUtility : ActivityData
    {
        internal GSTOperateSpeStationCarrierTrapUtility(ActivityData dataObject) : base(dataObject) { }

        public GSTOperateSpeStationCarrierTrapUtility() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Each access repeats the reflection lookup; removing the attribute makes indexing [0]
        /// throw.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTOperateSpeStationCarrierTrapUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        /// <summary>
        /// The key is lowercase "machineObject" while the property is MachineObject; the string,
        /// not the property name, selects the parameter.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject
        { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }
        /// <summary>
        /// Position is an int parameter, and this class applies no bounds to it.
        /// </summary>
        public ParameterAccessor<int> Position
        { get { return new ParameterAccessor<int>(this, "Position"); } }

        #endregion

    }
}
