/*
 * Exposes the LogTamDeviceStatistics activity over ActivityData with a single machine-object
 * parameter under the key "machineObject". TypeName is read from the class's ModelObject
 * attribute.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.Activities
{
    [ModelObject(ModelObjectType.Activity, "LogTamDeviceStatistics")]
    public class LogTamDeviceStatistics : ActivityData
    {
        #region Construction

        /// <summary>
        /// Wraps an existing ActivityData record as this type. The public parameterless constructor
        /// below is the other way to create one.
        /// </summary>
        internal LogTamDeviceStatistics(ActivityData dataObject) : base(dataObject)
        {
        }

        public LogTamDeviceStatistics()
        {
        }

        #endregion

        #region Metadata

        public static string TypeName => Metadata.Name;

        private static ModelObjectAttribute Metadata => 
            typeof(LogTamDeviceStatistics).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;

        #endregion

        #region Properties

        public ParameterAccessor<MachineObjectReference> MachineObject => new ParameterAccessor<MachineObjectReference>(this, "machineObject");
        #endregion
    }
}
