/*
 * Declares an activity type with a single machine-object target, exposed as a typed accessor on
 * ActivityData and named through its ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 執行滴管初始化並在歸位成功時將注射器上手臂功能
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "HomeOcInjector")]

    public class HomeOcInjector : ActivityData
    {
        internal HomeOcInjector(ActivityData dataObject) : base(dataObject) { }

        public HomeOcInjector() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        private static ModelObjectAttribute Metadata
        { get { return typeof(HomeOcInjector).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        /// <summary>
        /// Each read returns a fresh accessor bound to this instance and the "Target" key.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Target
        { get { return new ParameterAccessor<MachineObjectReference>(this, "Target"); } }

        #endregion

    }
}
