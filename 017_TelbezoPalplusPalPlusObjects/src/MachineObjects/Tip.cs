using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the Tip.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "TipDescription")]    
    public class Tip : MachineObjectData, IAttachable, IMoveTarget, IComposite, IRackItem, ITeachable, ITeachTarget, IVolatileObject
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "TipDescription";
        
        internal Tip(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="Tip"/>
         * 
         * </returns>
         */
        public new Tip CreateUpdateObject()
        {
            // Returns a typed editable copy of the tip; edits take effect only when applied.
            return base.CreateUpdateObject().ToModelObject<Tip>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(Tip).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		/**
		 * 
		 * <summary>
		 * The maximum position in the whole TC1000
		 * </summary>
		 */ 
		public ParameterAccessor<int> MaxIndex
	    {
		    get { return new ParameterAccessor<int>(this, "MaxIndex"); }
	    }

		/**
		 * 
		 * <summary>
		 * The allowed deviation of the specified z-coordinate when picking up or
		 * dropping the tip or detecting liquid level. It is taken relative to the 'Height'
		 * parameter (see below). [mm]
		 * </summary>
		 */ 
		public ParameterAccessor<double> ZTolerance
	    {
		    // Per its summary, a tolerance of 1 mm on a 28 mm Height accepts z from 27 to 29 mm.
		    get { return new ParameterAccessor<double>(this, "ZTolerance"); }
	    }

		/**
		 * 
		 * <summary>
		 * The width of the object [mm]
		 * </summary>
		 */ 
		public ParameterAccessor<double> Diameter
	    {
		    get { return new ParameterAccessor<double>(this, "Diameter"); }
	    }

		/**
		 * 
		 * <summary>
		 * The height of the tip. [mm]
		 * </summary>
		 */ 
		public ParameterAccessor<double> Height
	    {
		    get { return new ParameterAccessor<double>(this, "Height"); }
	    }

		/**
		 * 
		 * <summary>
		 * The tip type this tip is built from. If empty, some parameters of this one
		 * are optional.
		 * </summary>
		 */ 
		public ParameterAccessor<MachineObjectReference> TipType
	    {
		    // Per its summary, when this reference is empty some of the tip's own parameters
		    // become optional.
		    get { return new ParameterAccessor<MachineObjectReference>(this, "TipType"); }
	    }

		/**
		 * 
		 * <summary>
		 * Whether to throw this tip into the Waste container when disposing it.
		 * </summary>
		 */ 
		public ParameterAccessor<bool> DisposeInWasteContainer
	    {
		    get { return new ParameterAccessor<bool>(this, "DisposeInWasteContainer"); }
	    }
    }
}
