using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the TemperatureControlEvent.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "TemperatureControlEventDescription")]    
    public class TemperatureControlEvent : MachineObjectData, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IDataPublisher
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "TemperatureControlEventDescription";
        
        internal TemperatureControlEvent(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="TemperatureControlEvent"/>
         * 
         * </returns>
         */
        public new TemperatureControlEvent CreateUpdateObject()
        {
            // Returns a typed editable copy; setpoints and PID values edited on it take effect
            // only when the copy is applied.
            return base.CreateUpdateObject().ToModelObject<TemperatureControlEvent>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(TemperatureControlEvent).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		/**
		 * 
		 * <summary>
		 * *PLC ONLY* Signal is ON when Temperaturecontrol is ON.
		 * </summary>
		 */ 
		public ParameterAccessor<bool> SignalOn
	    {
		    get { return new ParameterAccessor<bool>(this, "SignalOn"); }
	    }

		/**
		 * 
		 * <summary>
		 * *PLC ONLY* Indicates the TemperatureLimitError
		 * </summary>
		 */ 
		public ParameterAccessor<double> MaxTemperature
	    {
		    // Per their summaries, MaxTemperature and MinTemperature both relate to the
		    // temperature limit error and apply to PLC devices only.
		    get { return new ParameterAccessor<double>(this, "MaxTemperature"); }
	    }

		/**
		 * 
		 * <summary>
		 * *PLC ONLY* Indicates the TemperatureLimitError
		 * </summary>
		 */ 
		public ParameterAccessor<double> MinTemperature
	    {
		    get { return new ParameterAccessor<double>(this, "MinTemperature"); }
	    }

		/// <summary>
		/// Accessor for the TemperatureLimit parameter; the name string must match the stored
		/// parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureLimit
	    {
		    get { return new ParameterAccessor<double>(this, "TemperatureLimit"); }
	    }

		/**
		 * 
		 * <summary>
		 * Standby temperature to reduce the power consumption of the heater in none use.
		 * </summary>
		 */ 
		public ParameterAccessor<double> StandbyTemperature
	    {
		    // Per StandbyTempControl's summary, this value is used only while that flag is true.
		    get { return new ParameterAccessor<double>(this, "StandbyTemperature"); }
	    }

		/**
		 * 
		 * <summary>
		 * Setpoint temperature.
		 * </summary>
		 */ 
		public ParameterAccessor<double> TemperatureSetpoint
	    {
		    get { return new ParameterAccessor<double>(this, "TemperatureSetpoint"); }
	    }

		/**
		 * 
		 * <summary>
		 * Actual temperature of the Temperaturecontrol.
		 * </summary>
		 */ 
		public ParameterAccessor<double> ActualTemperature
	    {
		    get { return new ParameterAccessor<double>(this, "ActualTemperature"); }
	    }

		/**
		 * 
		 * <summary>
		 * Current limit for output of the heater driver.
		 * </summary>
		 */ 
		public ParameterAccessor<double> CurrentLimit
	    {
		    get { return new ParameterAccessor<double>(this, "CurrentLimit"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Maximum slope rate of the temperature controller ([K/s]).
		 * </summary>
		 */ 
		public ParameterAccessor<double> MaximumSlope
	    {
		    get { return new ParameterAccessor<double>(this, "MaximumSlope"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Temperature controller gain for the PID algorithm.
		 * </summary>
		 */ 
		public ParameterAccessor<double> PIDGain
	    {
		    // The expert PID values below act together on the controller, so changing one alone
		    // can alter the behaviour of the others.
		    get { return new ParameterAccessor<double>(this, "PIDGain"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Temperature controller integrator time constant ([1/s]).
		 * </summary>
		 */ 
		public ParameterAccessor<double> PIDITimeConst
	    {
		    get { return new ParameterAccessor<double>(this, "PIDITimeConst"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Temperature controller differentiator time constant ([s]).
		 * </summary>
		 */ 
		public ParameterAccessor<double> PIDDTimeConst
	    {
		    get { return new ParameterAccessor<double>(this, "PIDDTimeConst"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Temperature controller differentiator filter time constant ([s]).
		 * </summary>
		 */ 
		public ParameterAccessor<double> PIDDFilterTimeConst
	    {
		    get { return new ParameterAccessor<double>(this, "PIDDFilterTimeConst"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Maximum ingtegrator temperature error ([°K]).
		 * </summary>
		 */ 
		public ParameterAccessor<double> TemperatureErrorLimit
	    {
		    get { return new ParameterAccessor<double>(this, "TemperatureErrorLimit"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* PID integrator output limit.
		 * </summary>
		 */ 
		public ParameterAccessor<double> IntegratorOutputLimit
	    {
		    get { return new ParameterAccessor<double>(this, "IntegratorOutputLimit"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* PID overall output limit.
		 * </summary>
		 */ 
		public ParameterAccessor<double> OutputLimit
	    {
		    get { return new ParameterAccessor<double>(this, "OutputLimit"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Calibration value.
		 * </summary>
		 */ 
		public ParameterAccessor<double> TemperatureSensorOffset
	    {
		    // Offset and gain are calibration values; the summaries name the two reference points
		    // as e.g. 293 K and 373 K, which is 20 °C and 100 °C.
		    get { return new ParameterAccessor<double>(this, "TemperatureSensorOffset"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Calibration value.
		 * </summary>
		 */ 
		public ParameterAccessor<double> TemperatureSensorGain
	    {
		    get { return new ParameterAccessor<double>(this, "TemperatureSensorGain"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Reference calibration point (e.g. 293 K).
		 * </summary>
		 */ 
		public ParameterAccessor<double> CalibrationTemperature1
	    {
		    get { return new ParameterAccessor<double>(this, "CalibrationTemperature1"); }
	    }

		/**
		 * 
		 * <summary>
		 * *EXPERT* Reference calibration point (e.g. 373 K).
		 * </summary>
		 */ 
		public ParameterAccessor<double> CalibrationTemperature2
	    {
		    get { return new ParameterAccessor<double>(this, "CalibrationTemperature2"); }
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
