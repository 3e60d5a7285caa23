using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the TemperatureInputEvent.
     * 
     * </summary> 
     */

[ModelObject(ModelObjectType.MachineObject, "TemperatureInputEventDescription")]
public class TemperatureInputEvent : MachineObjectData, IComposite, IDataPublisher
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "TemperatureInputEventDescription";
        
        internal TemperatureInputEvent(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="TemperatureInputEvent"/>
         * 
         * </returns>
         */
        public new TemperatureInputEvent CreateUpdateObject()
        {
            // Returns a typed editable copy; the live sensor object is not touched until applied.
            return base.CreateUpdateObject().ToModelObject<TemperatureInputEvent>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(TemperatureInputEvent).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		/**
		 * 
		 * <summary>
		 * Current value of the temperature sensor.
		 * </summary>
		 */ 
		public ParameterAccessor<double> Temperature
	    {
		    // Current sensor reading, as stated in its summary.
		    get { return new ParameterAccessor<double>(this, "Temperature"); }
	    }
    }
}
