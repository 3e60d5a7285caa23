using System;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the SyringeTypeSPMEArrow.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "SyringeTypeSPMEArrowDescription")]    
    public class SyringeTypeSPMEArrow : MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// This string must match the name in the ModelObject attribute above, since both identify
        /// the same type and nothing here checks that they agree.
        /// </summary>
        public const string TypeName = "SyringeTypeSPMEArrowDescription";
        
        /// <summary>
        /// Internal, so outside code gets instances only through the framework wrapping an existing
        /// MachineObjectData, never by constructing one.
        /// </summary>
        internal SyringeTypeSPMEArrow(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="SyringeTypeSPMEArrow"/>
         * 
         * </returns>
         */
        public new SyringeTypeSPMEArrow CreateUpdateObject()
        {
            // The base copy is re-wrapped so callers get a typed SyringeTypeSPMEArrow instead of
            // plain MachineObjectData; changes to it reach the live object only when applied.
            return base.CreateUpdateObject().ToModelObject<SyringeTypeSPMEArrow>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Reads the class's own ModelObject attribute; indexing [0] throws if the attribute is
            // ever removed from the class.
            get { return typeof(SyringeTypeSPMEArrow).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		public ParameterAccessor<bool> IsImmutable
	    {
		    // Each get returns a new accessor bound to this object and a parameter name, so
		    // nothing is cached and the name string must match the stored parameter exactly.
		    get { return new ParameterAccessor<bool>(this, "IsImmutable"); }
	    }

		public ParameterAccessor<bool> IsEmbeddedResource
	    {
		    get { return new ParameterAccessor<bool>(this, "IsEmbeddedResource"); }
	    }

		/**
		 * 
		 * <summary>
		 * Length of the phase.
		 * </summary>
		 */ 
		public ParameterAccessor<double> PhaseLength
	    {
		    get { return new ParameterAccessor<double>(this, "PhaseLength"); }
	    }

		/**
		 * 
		 * <summary>
		 * Length of the included needle.
		 * </summary>
		 */ 
		public ParameterAccessor<double> NeedleLength
	    {
		    get { return new ParameterAccessor<double>(this, "NeedleLength"); }
	    }

		/**
		 * 
		 * <summary>
		 * Gauge of the needle.
		 * </summary>
		 */ 
		public ParameterAccessor<string> Gauge
	    {
		    get { return new ParameterAccessor<string>(this, "Gauge"); }
	    }

		/**
		 * 
		 * <summary>
		 * Type of the fiber.
		 * </summary>
		 */ 
		public ParameterAccessor<string> FiberType
	    {
		    get { return new ParameterAccessor<string>(this, "FiberType"); }
	    }

		/**
		 * 
		 * <summary>
		 * Outside diameter of the needle.
		 * </summary>
		 */ 
		public ParameterAccessor<double> NeedleOutDia
	    {
		    get { return new ParameterAccessor<double>(this, "NeedleOutDia"); }
	    }

		/**
		 * 
		 * <summary>
		 * Maximum depth the needle can penetrate the phase.
		 * </summary>
		 */ 
		public ParameterAccessor<double> PenDepthMax
	    {
		    get { return new ParameterAccessor<double>(this, "PenDepthMax"); }
	    }

		/**
		 * 
		 * <summary>
		 * Maximal velocity of the needle.
		 * </summary>
		 */ 
		public ParameterAccessor<double> PenVelMax
	    {
		    get { return new ParameterAccessor<double>(this, "PenVelMax"); }
	    }

		/**
		 * 
		 * <summary>
		 * Default velocity of the needle.
		 * </summary>
		 */ 
		public ParameterAccessor<double> PenVelDef
	    {
		    get { return new ParameterAccessor<double>(this, "PenVelDef"); }
	    }

		/**
		 * 
		 * <summary>
		 * Thickness of the phase.
		 * </summary>
		 */ 
		public ParameterAccessor<double> Thickness
	    {
		    // Only this arrow variant exposes Thickness; SyringeTypeSPME has the same parameters
		    // except this one.
		    get { return new ParameterAccessor<double>(this, "Thickness"); }
	    }

    }
}
