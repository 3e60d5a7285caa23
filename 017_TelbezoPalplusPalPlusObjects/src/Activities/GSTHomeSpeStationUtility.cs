/*
 * Declares an activity type tagged with the ModelObject attribute, with a single machine-object
 * parameter exposed as a typed accessor on top of ActivityData.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// Home
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTHomeSpeStationUtility")]

    public class GSTHomeSpeStationUtility : ActivityData
    {
        internal GSTHomeSpeStationUtility(ActivityData dataObject) : base(dataObject) { }

        public GSTHomeSpeStationUtility() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Looks up the attribute through reflection on each access, and TypeName depends on it, so
        /// the class must keep its ModelObject attribute.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTHomeSpeStationUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        /// <summary>
        /// The key is the lowercase "machineObject", not the property name, so keep that string
        /// unchanged when renaming the property.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject
        { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        #endregion

    }
}
