using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    #region meta

    /// <summary>
    /// meta for SyringeHeater
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "SyringeHeaterDescription")]
    public partial class SyringeHeater : MachineObjectData, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IDataPublisher
    {
        /// <summary>
        /// name of xml element
        /// </summary>
        public const string TypeName = "SyringeHeaterDescription";

        /// <summary>
        /// Only code in this assembly can create this wrapper. The setpoint, limits, standby values
        /// and the two-point calibration values live in the wrapped data object under the names
        /// used below.
        /// </summary>
        internal SyringeHeater(MachineObjectData dataObject) : base(dataObject)
        { }


        /// <summary>
        /// creates a local (preconditioned) lightweight object with only update relevant
        /// data taken from this object. The new object can be serialized and transferred
        /// to a remote location (PalPlusApi) to update this object
        /// </summary>
        /// <returns>local lightweight copy</returns>
        public SyringeHeater CreateUpdateObject()
        {
            // The base produces the update copy, and ToModelObject re-types it as SyringeHeater.
            // TemperatureSetpoint and the calibration values can be written on the copy by name.
            return base.CreateUpdateObject()
                   .ToModelObject<SyringeHeater>();
        }

        /// <summary>
        /// Returns the attribute naming the "SyringeHeaterDescription" element. That name must stay
        /// the same as TypeName.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // The attribute is read from this class only and taken at index 0. This throws if
                // the attribute is absent.
                return typeof(SyringeHeater).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0]
                    as ModelObjectAttribute;
            }
        }
    }
    #endregion

    #region parameter accessors - generated
    /// <summary>
    /// parameters for SyringeHeater
    /// </summary>
    public partial class SyringeHeater
    {

        /// <summary>
        /// parameter accessor for MaxTemperature
        /// </summary>
        public ParameterAccessor<double> MaxTemperature { get { return new ParameterAccessor<double>(this, "MaxTemperature"); } }

        /// <summary>
        /// parameter accessor for MinTemperature
        /// </summary>
        public ParameterAccessor<double> MinTemperature { get { return new ParameterAccessor<double>(this, "MinTemperature"); } }

        /// <summary>
        /// parameter accessor for StandbyTemperature
        /// </summary>
        public ParameterAccessor<double> StandbyTemperature { get { return new ParameterAccessor<double>(this, "StandbyTemperature"); } }

        /// <summary>
        /// parameter accessor for ActualTemperature
        /// </summary>
        public ParameterAccessor<double> ActualTemperature { get { return new ParameterAccessor<double>(this, "ActualTemperature"); } }

        /// <summary>
        /// parameter accessor for TemperatureSetpoint
        /// </summary>
        public ParameterAccessor<double> TemperatureSetpoint { get { return new ParameterAccessor<double>(this, "TemperatureSetpoint"); } }

        /// <summary>
        /// parameter accessor for TemperatureSensorOffset
        /// </summary>
        public ParameterAccessor<double> TemperatureSensorOffset { get { return new ParameterAccessor<double>(this, "TemperatureSensorOffset"); } }

        /// <summary>
        /// parameter accessor for TemperatureSensorGain
        /// </summary>
        public ParameterAccessor<double> TemperatureSensorGain { get { return new ParameterAccessor<double>(this, "TemperatureSensorGain"); } }

        /// <summary>
        /// parameter accessor for StandbyTempControl
        /// </summary>
        public ParameterAccessor<bool> StandbyTempControl { get { return new ParameterAccessor<bool>(this, "StandbyTempControl"); } }

        /// <summary>
        /// parameter accessor for CalibrationTemperature1
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature1 { get { return new ParameterAccessor<double>(this, "CalibrationTemperature1"); } }

        /// <summary>
        /// parameter accessor for CalibrationTemperature2
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature2 { get { return new ParameterAccessor<double>(this, "CalibrationTemperature2"); } }
    }
    #endregion
}
