using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'TrapHeater' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "TrapHeaterDescription")]
    public class TrapHeater : MachineObjectData, IComposite, IDataPublisher, ITemperatureControl
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "TrapHeaterDescription";
        /// <summary>
        /// Internal, so instances come only from wrapping existing MachineObjectData.
        /// </summary>
        internal TrapHeater(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new TrapHeater CreateUpdateObject()
        {
            // Rewraps the base update object as a TrapHeater so the typed accessors work on it.
            return base.CreateUpdateObject().ToModelObject<TrapHeater>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Relies on the single ModelObject attribute on this class; index 0 fails if it is
                // removed.
                return typeof(TrapHeater).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #region interface ITemperatureControl
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> MaxTemperature
        {
            get
            {
                // Min and max bounds are separate parameters; nothing here enforces that the
                // setpoint or standby value lies between them.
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
        public ParameterAccessor<double> ActualTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActualTemperature");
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
        public ParameterAccessor<double> TemperatureSensorOffset
        {
            get
            {
                // Offset and gain are read as raw parameters; any correction they describe is
                // applied elsewhere, not by this accessor.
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
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> StandbyTempControl
        {
            get
            {
                // A bool parameter alongside StandbyTemperature; the accessor does not link the
                // two.
                return new ParameterAccessor<bool>(this, "StandbyTempControl");
            }
        }
        #endregion
    }
}
