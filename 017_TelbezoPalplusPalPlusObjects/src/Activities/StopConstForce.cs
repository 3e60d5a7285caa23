/*
 * Declares a parameterless activity type built on ActivityData, whose only added member is the
 * name it reads from its ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 停止恆定送力
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "StopConstForce")]

    public class StopConstForce : ActivityData
    {
        internal StopConstForce(ActivityData dataObject) : base(dataObject) { }

        public StopConstForce() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// Repeats the reflection lookup per call; TypeName fails if the attribute is removed.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(StopConstForce).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        

        #endregion

    }
}
