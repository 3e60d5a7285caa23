/*
 * Declares an activity type with a single machine-object parameter, reached through a typed
 * accessor over ActivityData, with its name read from the ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 移動注射器到機台上機台須設定整待機點
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "MoveToStandbyInjectPosition")]

    public class MoveToStandbyInjectPosition : ActivityData
    {
        internal MoveToStandbyInjectPosition(ActivityData dataObject) : base(dataObject) { }

        public MoveToStandbyInjectPosition() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Reads the attribute by reflection each time; removing it makes indexing [0] throw.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(MoveToStandbyInjectPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        /// <summary>
        /// The key string is the lowercase "machineObject", not the property name; keep it as
        /// written when renaming.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject
        { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        #endregion

    }
}
