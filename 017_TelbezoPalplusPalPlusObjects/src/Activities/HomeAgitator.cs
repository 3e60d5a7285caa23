/*
 * Declares an activity type with one machine-object target, read through a typed accessor over the
 * ActivityData base and named by its ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 會前置七項執行，赴座後在原地完成座標校正和過機動作
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "HomeAgitator")]

    public class HomeAgitator : ActivityData
    {
        internal HomeAgitator(ActivityData dataObject) : base(dataObject) { }

        public HomeAgitator() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Each call repeats the reflection lookup; removing the attribute makes indexing [0]
        /// throw.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(HomeAgitator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        #endregion

    }
}
