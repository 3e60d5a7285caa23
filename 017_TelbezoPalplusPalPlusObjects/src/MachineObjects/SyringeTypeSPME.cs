using System;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the SyringeTypeSPME.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "SyringeTypeSPMEDescription")]    
    public class SyringeTypeSPME : MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
    {
        /// <summary>
        /// Must stay equal to the ModelObject attribute name, because both identify this type.
        /// </summary>
        public const string TypeName = "SyringeTypeSPMEDescription";
        
        /// <summary>
        /// Internal constructor; instances are only made by the framework wrapping existing data.
        /// </summary>
        internal SyringeTypeSPME(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="SyringeTypeSPME"/>
         * 
         * </returns>
         */
        public new SyringeTypeSPME CreateUpdateObject()
        {
            // Wraps the base copy as a typed SyringeTypeSPME; edits stay local until the copy is
            // applied.
            return base.CreateUpdateObject().ToModelObject<SyringeTypeSPME>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Throws on [0] if the ModelObject attribute is removed from this class.
            get { return typeof(SyringeTypeSPME).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		public ParameterAccessor<bool> IsImmutable
	    {
		    // A fresh accessor is created on every get; the parameter name string is the only link
		    // to stored data.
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
    }
}
