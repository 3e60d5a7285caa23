/*
 * Declares an activity type with no parameters; beyond the ActivityData base, it offers only its
 * name from the ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 將兆聖泰電源進行關閉
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "ShutdownRobotUtility")]

    public class ShutdownRobotUtility : ActivityData
    {
        internal ShutdownRobotUtility(ActivityData dataObject) : base(dataObject) { }

        public ShutdownRobotUtility() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Looks up the attribute through reflection on each call, and this lookup is the only
        /// source of TypeName.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(ShutdownRobotUtility).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        

        #endregion

    }
}
