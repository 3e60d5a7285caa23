using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the ThermalMixer.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "ThermalMixerDescription")]    
    public class ThermalMixer : MachineObjectData, IComposite, IObstacle, IRotator, ITeachable, ITeachTarget, TrayContainer
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "ThermalMixerDescription";
        
        internal ThermalMixer(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="ThermalMixer"/>
         * 
         * </returns>
         */
        public new ThermalMixer CreateUpdateObject()
        {
            // Returns a typed editable copy of the mixer; applying it pushes the changes back.
            return base.CreateUpdateObject().ToModelObject<ThermalMixer>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(ThermalMixer).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		/**
		 * 
		 * <summary>
		 * Well temperature when shaker is not in use to reduce power consumption and condensation problems (well below 100 °C).
		 * </summary>
		 */ 
		public ParameterAccessor<double> StandbyTemperature
	    {
		    // Per StandbyTempControl's summary, this is used only while that flag is true.
		    get { return new ParameterAccessor<double>(this, "StandbyTemperature"); }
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
