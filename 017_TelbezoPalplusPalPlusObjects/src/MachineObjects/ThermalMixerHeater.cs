using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the ThermalMixerHeater.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "ThermalMixerHeaterDescription")]    
    public class ThermalMixerHeater : MachineObjectData, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IDataPublisher, IPalBusObject
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "ThermalMixerHeaterDescription";
        
        internal ThermalMixerHeater(MachineObjectData dataObject) : base(dataObject)
        {
        }
        
        /**
         *
         * <summary>
         * 
         * Creates an updatable instance (delegate) of this 
         *  ModelObject, which can be configured without the framework being affected.
         *  This instance can be manipulated freely and later be applied.
         *  
         * </summary>
         * 
         * <returns>
         * 
         * Updatable instance (delegate) of <see cref="ThermalMixerHeater"/>
         * 
         * </returns>
         */
        public new ThermalMixerHeater CreateUpdateObject()
        {
            // Returns a typed editable copy of the heater; applying it pushes the changes back.
            return base.CreateUpdateObject().ToModelObject<ThermalMixerHeater>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(ThermalMixerHeater).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		/**
		 * 
		 * <summary>
		 * Current device error code returned by the device driver
		 * </summary>
		 */ 
		public ParameterAccessor<int> DeviceError
	    {
		    get { return new ParameterAccessor<int>(this, "DeviceError"); }
	    }

		/**
		 * 
		 * <summary>
		 * Current device error (in text form)
		 * </summary>
		 */ 
		public ParameterAccessor<string> DeviceErrorName
	    {
		    get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
	    }

		/**
		 * 
		 * <summary>
		 *  * Current device state
		 *  * 0 ... closed
		 *  * 1 ... error
		 *  * 2 ... ready
		 *  * 3 ... busy
		 * </summary>
		 */ 
		public ParameterAccessor<int> DeviceState
	    {
		    // A plain int; its summary lists meanings only for 0 to 3.
		    get { return new ParameterAccessor<int>(this, "DeviceState"); }
	    }

		/**
		 * 
		 * <summary>
		 * *MIXER ONLY* For mixer devices the current write-map
		 * </summary>
		 */ 
		public ParameterAccessor<int> DeviceWriteMapId
	    {
		    get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
	    }

		/**
		 * 
		 * <summary>
		 * Actual Temperature of the mixer.
		 * </summary>
		 */ 
		public ParameterAccessor<double> ActualTemperature
	    {
		    get { return new ParameterAccessor<double>(this, "ActualTemperature"); }
	    }

		/**
		 * 
		 * <summary>
		 * Setpoint for the heater temperature controller.
		 * </summary>
		 */ 
		public ParameterAccessor<double> TemperatureSetpoint
	    {
		    get { return new ParameterAccessor<double>(this, "TemperatureSetpoint"); }
	    }

		/**
		 * 
		 * <summary>
		 * *Heater Calibration* : Max temperature error possible.
		 * </summary>
		 */ 
		public ParameterAccessor<double> MaxTemperature
	    {
		    // Per their summaries, on the heater MaxTemperature and MinTemperature bound the
		    // calibration error, unlike the same names on TemperatureControlEvent.
		    get { return new ParameterAccessor<double>(this, "MaxTemperature"); }
	    }

		/**
		 * 
		 * <summary>
		 * *Heater Calibration* : Min temperature error possible.
		 * </summary>
		 */ 
		public ParameterAccessor<double> MinTemperature
	    {
		    get { return new ParameterAccessor<double>(this, "MinTemperature"); }
	    }

		/**
		 * 
		 * <summary>
		 * Standby temperature to reduce the power consumption of the heater in none use.
		 * </summary>
		 */ 
		public ParameterAccessor<double> StandbyTemperature
	    {
		    get { return new ParameterAccessor<double>(this, "StandbyTemperature"); }
	    }

		/**
		 * 
		 * <summary>
		 * Reference calibration point (e.g. 293 K).
		 * </summary>
		 */ 
		public ParameterAccessor<double> CalibrationTemperature1
	    {
		    // The two reference points, e.g. 293 K and 373 K, are used together with the sensor
		    // offset and gain below.
		    get { return new ParameterAccessor<double>(this, "CalibrationTemperature1"); }
	    }

		/**
		 * 
		 * <summary>
		 * Reference calibration point (e.g. 373 K).
		 * </summary>
		 */ 
		public ParameterAccessor<double> CalibrationTemperature2
	    {
		    get { return new ParameterAccessor<double>(this, "CalibrationTemperature2"); }
	    }

		/**
		 * 
		 * <summary>
		 * Calibration value.
		 * </summary>
		 */ 
		public ParameterAccessor<double> TemperatureSensorOffset
	    {
		    get { return new ParameterAccessor<double>(this, "TemperatureSensorOffset"); }
	    }

		/**
		 * 
		 * <summary>
		 * Calibration value.
		 * </summary>
		 */ 
		public ParameterAccessor<double> TemperatureSensorGain
	    {
		    get { return new ParameterAccessor<double>(this, "TemperatureSensorGain"); }
	    }

		/**
		 * 
		 * <summary>
		 * True - use standby temperature.
		 * False - ignore standby tempreature.
		 * </summary>
		 */ 
		public ParameterAccessor<bool> StandbyTempControl
	    {
		    get { return new ParameterAccessor<bool>(this, "StandbyTempControl"); }
	    }
    }
}
