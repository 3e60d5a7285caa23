/*
 * Declares an activity type with one machine-object parameter, exposed as a typed accessor over
 * ActivityData and named by its ModelObject attribute.
 */
namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.Base;

    /// <summary>
    /// 移動OC注射器至原機台取放位置
    /// </summary>
    [ModelObject(ModelObjectType.Activity, "MoveToActiveLoadPosition")]

    public class MoveToActiveLoadPosition : ActivityData
    {
        internal MoveToActiveLoadPosition(ActivityData dataObject) : base(dataObject) { }

        public MoveToActiveLoadPosition() { }

        #region Type-safe Parameter Adapters

        public static string TypeName
        { get { return Metadata.Name; } }
  
        /// <summary>
        /// The reflection lookup repeats on each call; TypeName depends on it.
        /// </summary>
        private static ModelObjectAttribute Metadata
        { get { return typeof(MoveToActiveLoadPosition).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } }
        
        /// <summary>
        /// The key is lowercase "machineObject", unlike the property name, so this string is what
        /// must match the stored parameter.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> MachineObject
        { get { return new ParameterAccessor<MachineObjectReference>(this, "machineObject"); } }

        #endregion

    }
}
