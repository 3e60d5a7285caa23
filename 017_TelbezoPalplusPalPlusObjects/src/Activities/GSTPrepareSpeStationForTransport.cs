/*
 * Declares an activity type with a machine-object target and an integer index, each reached
 * through a typed accessor over the ActivityData base. The type's name comes from its ModelObject
 * attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// GST為原機台的動作指令前綴 Prepare SpeStation For Transport
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "GSTPrepareSpeStationForTransport")]

    public class GSTPrepareSpeStationForTransport : ActivityData
    {
        internal GSTPrepareSpeStationForTransport(ActivityData dataObject) : base(dataObject) { }

        public GSTPrepareSpeStationForTransport() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Reflection runs on every access, and indexing [0] assumes the attribute stays on the
        /// class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(GSTPrepareSpeStationForTransport).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }
        /// <summary>
        /// Index is an int parameter under the "Index" key; this class sets no limits on its value.
        /// </summary>
        public ParameterAccessor<int> Index
        { get { return new ParameterAccessor<int>(this, "Index"); } }

        #endregion

    }
}
