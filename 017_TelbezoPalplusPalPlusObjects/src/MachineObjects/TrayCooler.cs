using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrayCooler' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrayCoolerDescription")]
    public class TrayCooler : MachineObjectData, I3SlotTrayHolder, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IDataPublisher, IObstacle, IPalBusObject, IRectangleTrayContainer, ITeachable, ITeachTarget
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrayCoolerDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrayCooler(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrayCooler CreateUpdateObject()
        {
            // Rewraps the base update object as a TrayCooler so the typed accessors work on it.
            return base.CreateUpdateObject().ToModelObject<TrayCooler>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 depends on the single ModelObject attribute declared on this class.
                return typeof(TrayCooler).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get
            {
                // The device parameters sit outside every interface region, so they are reachable
                // only through this concrete type.
                return new ParameterAccessor<int>(this, "DeviceError");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> DeviceErrorName
        {
            get
            {
                // Kept as a separate string parameter from the DeviceError int; the accessor does
                // not keep the two in step.
                return new ParameterAccessor<string>(this, "DeviceErrorName");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceState");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> DeviceWriteMapId
        {
            get
            {
                // An int parameter like ToolMapId on tools; the name is used verbatim as the key.
                return new ParameterAccessor<int>(this, "DeviceWriteMapId");
            }
        }
        #region interface I3SlotTrayHolder
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> SlotCount
        {
            get
            {
                // Three slot config strings go with the I3SlotTrayHolder interface; SlotCount is a
                // separate int and is not checked against them.
                return new ParameterAccessor<int>(this, "SlotCount");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Slot1Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Slot1Config");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Slot2Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Slot2Config");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Slot3Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Slot3Config");
            }
        }
        #endregion
        #region interface ITemperatureControl
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> ActualTemperature
        {
            get
            {
                // The ITemperatureControl region here has no sensor offset or gain; those sit in
                // the calibratable region below.
                return new ParameterAccessor<double>(this, "ActualTemperature");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> MaxTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "MaxTemperature");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> MinTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "MinTemperature");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> StandbyTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "StandbyTemperature");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> TemperatureSetpoint
        {
            get
            {
                return new ParameterAccessor<double>(this, "TemperatureSetpoint");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> StandbyTempControl
        {
            get
            {
                return new ParameterAccessor<bool>(this, "StandbyTempControl");
            }
        }
        #endregion
        #region interface ICalibratableTemperatureControl
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> ActualCurrent
        {
            get
            {
                // Live readings and calibration values share this region; each is still an
                // independent parameter.
                return new ParameterAccessor<double>(this, "ActualCurrent");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> PeltierTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "PeltierTemperature");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> ActualFanSpeed
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActualFanSpeed");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> ActualFanVoltage
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActualFanVoltage");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature1
        {
            get
            {
                // Two calibration temperatures are stored separately; this accessor does not
                // combine them.
                return new ParameterAccessor<double>(this, "CalibrationTemperature1");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature2
        {
            get
            {
                return new ParameterAccessor<double>(this, "CalibrationTemperature2");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> TemperatureSensorOffset
        {
            get
            {
                // Offset and gain are the same parameter names as on TrapHeater but belong here to
                // ICalibratableTemperatureControl.
                return new ParameterAccessor<double>(this, "TemperatureSensorOffset");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> TemperatureSensorGain
        {
            get
            {
                return new ParameterAccessor<double>(this, "TemperatureSensorGain");
            }
        }
        #endregion
    }
}
