using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the ThermalMixerTraySlot.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "ThermalMixerTraySlotDescription")]    
    public class ThermalMixerTraySlot : MachineObjectData, IComposite, ITeachable, ITraySlot
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "ThermalMixerTraySlotDescription";
        
        internal ThermalMixerTraySlot(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="ThermalMixerTraySlot"/>
         * 
         * </returns>
         */
        public new ThermalMixerTraySlot CreateUpdateObject()
        {
            // Returns a typed editable copy of the slot; edits take effect only when applied.
            return base.CreateUpdateObject().ToModelObject<ThermalMixerTraySlot>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(ThermalMixerTraySlot).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		/**
		 * 
		 * <summary>
		 * DistanceX from centerpoint of a slot to the next slot.
		 * </summary>
		 */ 
		public ParameterAccessor<double> ExtensionX
	    {
		    get { return new ParameterAccessor<double>(this, "ExtensionX"); }
	    }

		/**
		 * 
		 * <summary>
		 * DistanceY from centerpoint of a slot to the next slot.
		 * </summary>
		 */ 
		public ParameterAccessor<double> ExtensionY
	    {
		    get { return new ParameterAccessor<double>(this, "ExtensionY"); }
	    }

		/**
		 * 
		 * <summary>
		 * Offset to where a path destination is.
		 * </summary>
		 */ 
		public ParameterAccessor<Vector> OffsetFromParent
	    {
		    // A Vector relative to the parent, not an absolute position.
		    get { return new ParameterAccessor<Vector>(this, "OffsetFromParent"); }
	    }
    }
}
