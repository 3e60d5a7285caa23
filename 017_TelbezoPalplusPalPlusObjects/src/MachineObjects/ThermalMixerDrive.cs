using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the ThermalMixerDrive.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "ThermalMixerDriveDescription")]    
    public class ThermalMixerDrive : MachineObjectData, IAxis, IComposite, IPalBusObject, IPalDrive, IPalDriveRotative
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "ThermalMixerDriveDescription";
        
        internal ThermalMixerDrive(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="ThermalMixerDrive"/>
         * 
         * </returns>
         */
        public new ThermalMixerDrive CreateUpdateObject()
        {
            // Returns a typed editable copy of the drive; edits take effect only when applied.
            return base.CreateUpdateObject().ToModelObject<ThermalMixerDrive>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(ThermalMixerDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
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
		    // A plain int, so any value outside 0 to 3 has no meaning listed in the summary.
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
		 * **Only for LiHa** dyn rediction Factor
		 * </summary>
		 */ 
		public ParameterAccessor<double> DynRedFactor
	    {
		    get { return new ParameterAccessor<double>(this, "DynRedFactor"); }
	    }

		/**
		 * 
		 * <summary>
		 * Is 'True' if the device was calibrated and no power-off happpened since the
		 * calibration. **Note** To restore calibration states after a power off, the
		 * device needs to implement the methods 'Write' and 'GetCalibration'.
		 * </summary>
		 */ 
		public ParameterAccessor<bool> IsCalibrated
	    {
		    // Per its summary, this reads false after a power-off unless the device can restore
		    // its calibration.
		    get { return new ParameterAccessor<bool>(this, "IsCalibrated"); }
	    }

		/**
		 * 
		 * <summary>
		 * ** TRUE**
		 *  * Displays whether this drive is Homed or not
		 *  * *Program Programming* :
		 *      * TRUE - if the drive has bee successfully Homed before
		 *      * TRUE - If the program does not check for Drive homed
		 *      * False - If the Drive has NOT been homed and program checks whether this drive is homed or not.
		 * 
		 *  * *Operator LiHa Jog* :
		 *      - TRUE If the drive is homed and Pal needs not metion it.
		 *      - FALSE if the Drive has NOT been homed and program checks whether this drive is homed or not.
		 * </summary>
		 */ 
		public ParameterAccessor<bool> IsHomed
	    {
		    get { return new ParameterAccessor<bool>(this, "IsHomed"); }
	    }

		/**
		 * 
		 * <summary>
		 * Gets the actual position.
		 * </summary>
		 */ 
		public ParameterAccessor<double> ActualPosition
	    {
		    get { return new ParameterAccessor<double>(this, "ActualPosition"); }
	    }

		/**
		 * 
		 * <summary>
		 * Drive velocity to home the y axis
		 * </summary>
		 */ 
		public ParameterAccessor<double> HomeSpd
	    {
		    get { return new ParameterAccessor<double>(this, "HomeSpd"); }
	    }

		/**
		 * 
		 * <summary>
		 * Factor to convert rotation into distance.
		 * </summary>
		 */ 
		public ParameterAccessor<double> GearTransmissionRatio
	    {
		    // The conversion factors below scale motor steps to mm, mm/s, mm/s2 and mm/s3, so each
		    // must be kept consistent with this ratio.
		    get { return new ParameterAccessor<double>(this, "GearTransmissionRatio"); }
	    }

		/**
		 * 
		 * <summary>
		 * Conversion factor from motor steps to mm for positions.
		 * </summary>
		 */ 
		public ParameterAccessor<double> LengthConversionFactor
	    {
		    get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
	    }

		/**
		 * 
		 * <summary>
		 * Conversion factor from motor steps to mm/s2 for acceleration.
		 * </summary>
		 */ 
		public ParameterAccessor<double> AccelerationConversionFactor
	    {
		    get { return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); }
	    }

		/**
		 * 
		 * <summary>
		 * Conversion factor form motor steps to mm/s3 for jerk.
		 * </summary>
		 */ 
		public ParameterAccessor<double> JerkConversionFactor
	    {
		    get { return new ParameterAccessor<double>(this, "JerkConversionFactor"); }
	    }

		/**
		 * 
		 * <summary>
		 * Conversion factor form motor steps to mm/s for velocity.
		 * </summary>
		 */ 
		public ParameterAccessor<double> VelocityConversionFactor
	    {
		    get { return new ParameterAccessor<double>(this, "VelocityConversionFactor"); }
	    }
    }
}
