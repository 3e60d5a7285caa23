/*
 * Declares an activity type that holds one machine-object target, read through a typed accessor
 * over ActivityData, with its name taken from the ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 執行振盪機機歸位
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "HomeVortexMixer")]

    public class HomeVortexMixer : ActivityData
    {
        internal HomeVortexMixer(ActivityData dataObject) : base(dataObject) { }

        public HomeVortexMixer() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Uses reflection on every access with no caching, and depends on the attribute above.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(HomeVortexMixer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        #endregion

    }
}
