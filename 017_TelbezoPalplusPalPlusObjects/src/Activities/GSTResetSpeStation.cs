/*
 * Declares an activity type that has no parameter accessors; beyond the ActivityData base, it
 * carries only its name from the ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// SpeStation Reset ResetAll 有訂位做復歸
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTResetSpeStation")]

    public class GSTResetSpeStation : ActivityData
    {
        internal GSTResetSpeStation(ActivityData dataObject) : base(dataObject) { }

        public GSTResetSpeStation() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Looks up the attribute by reflection each time; it is the only source for TypeName.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTResetSpeStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        

        #endregion

    }
}
