using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the TipType.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "TipTypeDescription")]    
    public class TipType : MachineObjectData, IComposite, ICopyable, ICreatable, IRackItemType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "TipTypeDescription";
        
        internal TipType(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="TipType"/>
         * 
         * </returns>
         */
        public new TipType CreateUpdateObject()
        {
            // Returns a typed editable copy of the tip type; edits take effect only when applied.
            return base.CreateUpdateObject().ToModelObject<TipType>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the ModelObject attribute stays on this class.
            get { return typeof(TipType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		public ParameterAccessor<bool> IsImmutable
	    {
		    get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
	    }

		public ParameterAccessor<bool> IsEmbeddedResource
	    {
		    get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
	    }

		/**
		 * 
		 * <summary>
		 * Minimum Volume Tip i.e. Tip with no liquid  (in ml)
		 * </summary>
		 */ 
		public ParameterAccessor<double> VolumeMin
	    {
		    get { return new ParameterAccessor<double>(this, "VolumeMin"); }
	    }

		/**
		 * 
		 * <summary>
		 * Maximum Volume allowed in tip before it is considered full (in ml)
		 *  Atleast 3 times the Volume Used in Pickup Flight
		 * </summary>
		 */ 
		public ParameterAccessor<double> VolumeMax
	    {
		    // Per its summary, this should be at least three times the pickup volume, e.g. 0.05 ml
		    // used in pickup means VolumeMax of at least 0.15 ml.
		    get { return new ParameterAccessor<double>(this, "VolumeMax"); }
	    }

		/**
		 * 
		 * <summary>
		 * Waste Tip? If yes then it should be disposed or not
		 * </summary>
		 */ 
		public ParameterAccessor<bool> DisposeInWasteContainer
	    {
		    get { return new ParameterAccessor<bool>(this, "DisposeInWasteContainer"); }
	    }

		/**
		 * 
		 * <summary>
		 * The force in Newton to use in Pickup method. In SHP On Z
		 * </summary>
		 */ 
		public ParameterAccessor<double> ForceWhenPicking
	    {
		    get { return new ParameterAccessor<double>(this, "ForceWhenPicking"); }
	    }

		/**
		 * 
		 * <summary>
		 * The force in Newton to use in Drop method. In SHP On Z.
		 * </summary>
		 */ 
		[System.Obsolete]
		public ParameterAccessor<double> ForceWhenDropping
	    {
		    get { return new ParameterAccessor<double>(this, "ForceWhenDropping"); }
	    }

		/**
		 * 
		 * <summary>
		 * The force in Newton to use in Dispose method. In SHP On Z.
		 * </summary>
		 */ 
		public ParameterAccessor<double> ForceWhenStripping
	    {
		    get { return new ParameterAccessor<double>(this, "ForceWhenStripping"); }
	    }

		/**
		 * 
		 * <summary>
		 * Force in Newton to use in Z-check after Pickup
		 * </summary>
		 */ 
		public ParameterAccessor<double> ForceWhenDetecting
	    {
		    get { return new ParameterAccessor<double>(this, "ForceWhenDetecting"); }
	    }

		/**
		 * 
		 * <summary>
		 * Accurate Height(needle intrusion inside the tip) from bottom of the RST at 0
		 * hieght of the tip. This is important to account for in LLD when there is no
		 * tip and the LLD proceeds quickly. This number is defined as ( PenetrationDepth
		 * from Tip + 4 mm safety)... For Hamilton IVD 200ul tip this number is 29mm.
		 * This is the default Value 28mm.
		 * </summary>
		 */ 
		public ParameterAccessor<double> Height
	    {
		    // Per its summary, this is penetration depth plus 4 mm safety, so a 25 mm depth gives
		    // 29 mm.
		    get { return new ParameterAccessor<double>(this, "Height"); }
	    }

		/**
		 * 
		 * <summary>
		 * Height of the tip in the rack i.e. it will be different from actual height of
		 * the tip if two tips are stacked inside a rack. Default value is actual height
		 * of the tip.
		 * </summary>
		 */ 
		public ParameterAccessor<double> HeightInRack
	    {
		    get { return new ParameterAccessor<double>(this, "HeightInRack"); }
	    }

		/**
		 * 
		 * <summary>
		 * This is a Leaftip specific parameter used in ArchieveInRack method. This is
		 * important to set the height of the 200ul filtered tip currently. 24mm Note :
		 * Height on tool is calculated by LiHa as Height on tool = R - PenetrationDepth
		 * ( This is the needle intrusion inside the tip) If 'PenetrationDepth more than
		 * R' then HeightOnTool will be equal to R.
		 * </summary>
		 */ 
		public ParameterAccessor<double> HeightOnTool
	    {
		    // Per its summary, this is R minus PenetrationDepth and equals R when the depth
		    // exceeds R; e.g. R 30 with depth 6 gives 24 mm.
		    get { return new ParameterAccessor<double>(this, "HeightOnTool"); }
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
		    get { return new ParameterAccessor<double>(this, "ZTolerance"); }
	    }

		/**
		 * 
		 * <summary>
		 * *For LihA only* Needle will dispense when LiHa tip volume drops below &lt;20ul at
		 * a flow rate *10.
		 * </summary>
		 */ 
		public ParameterAccessor<double> PLldBlowOutRate
	    {
		    // The stored name starts with a lower-case p, unlike the property name; it must stay
		    // exactly as written to find the parameter.
		    get { return new ParameterAccessor<double>(this, "pLldBlowOutRate"); }
	    }

		/**
		 * 
		 * <summary>
		 * The required rack type that can hold this type. If empty, any rack is allowed.
		 * </summary>
		 */ 
		public ParameterAccessor<MachineObjectReference> RequiredRack
	    {
		    // Per its summary, an empty reference allows any rack; RequiredTool below works the
		    // same way for tools.
		    get { return new ParameterAccessor<MachineObjectReference>(this, "RequiredRack"); }
	    }

		/**
		 * 
		 * <summary>
		 * The tool type the tip type requires. If empty, any tool is allowed.
		 * </summary>
		 */ 
		public ParameterAccessor<MachineObjectReference> RequiredTool
	    {
		    get { return new ParameterAccessor<MachineObjectReference>(this, "RequiredTool"); }
	    }
    }
}
