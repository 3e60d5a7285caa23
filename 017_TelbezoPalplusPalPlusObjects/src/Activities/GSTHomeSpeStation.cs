/*
 * Declares an activity type tagged with the ModelObject attribute, holding one machine-object
 * parameter that callers reach through a typed accessor over the ActivityData base.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 針對 SpeStation 機型的一段式 Home 動作
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTHomeSpeStation")]

    public class GSTHomeSpeStation : ActivityData
    {
        internal GSTHomeSpeStation(ActivityData dataObject) : base(dataObject) { }

        public GSTHomeSpeStation() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Reads the ModelObject attribute by reflection on every call, with no caching; if the
        /// attribute above were removed, indexing [0] would throw.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTHomeSpeStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        /// <summary>
        /// Each read builds a new accessor bound to this instance and the "Target" key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        #endregion

    }
}
