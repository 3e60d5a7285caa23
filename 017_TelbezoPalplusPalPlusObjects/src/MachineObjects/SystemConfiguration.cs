using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /**
     * <summary>
     * 
     * Metadata for the SystemConfiguration.
     * 
     * </summary> 
     */
    [ModelObject(ModelObjectType.MachineObject, "SystemConfigurationDescription")]    
    public class SystemConfiguration : MachineObjectData, IAutomaticallyCreated, IComposite, ICopyable, ICreatable, IPermanent, IUnique
    {
        /// <summary>
        /// Must match the ModelObject attribute name above.
        /// </summary>
        public const string TypeName = "SystemConfigurationDescription";
        
        internal SystemConfiguration(MachineObjectData dataObject) : base(dataObject)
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
         * Updatable instance (delegate) of <see cref="SystemConfiguration"/>
         * 
         * </returns>
         */
        public new SystemConfiguration CreateUpdateObject()
        {
            // Returns a typed editable copy; the live configuration changes only when the copy is
            // applied.
            return base.CreateUpdateObject().ToModelObject<SystemConfiguration>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Indexing [0] assumes the class keeps its ModelObject attribute.
            get { return typeof(SystemConfiguration).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; }
        }
        
		/**
		 * 
		 * <summary>
		 * X, Y, Z Offset of the Z plane to the X Rail.
		 * </summary>
		 */ 
		public ParameterAccessor<Vector> HeadToXRailOffset
	    {
		    get { return new ParameterAccessor<Vector>(this, "HeadToXRailOffset"); }
	    }

		/**
		 * 
		 * <summary>
		 * Tells whether obstacle avoidance is activated.
		 * If activated the system will calculate an optimal path avoiding obstacles.
		 * </summary>
		 */ 
		public ParameterAccessor<bool> ObstacleAvoidance
	    {
		    get { return new ParameterAccessor<bool>(this, "ObstacleAvoidance"); }
	    }

		/**
		 * 
		 * <summary>
		 * Indicate which type(pessimistic/deterministic) of occupationmap should be used.
		 * Deterministic-Pessimistic mode to use the obstacle avoidance.
		 * 0: Undefined
		 * 1: Deterministic
		 * 2: Pessimistic
		 * </summary>
		 */ 
		public ParameterAccessor<int> ObstacleAvoidanceMapType
	    {
		    // Stored as a plain int, so values outside 0 to 2 are not rejected here.
		    get { return new ParameterAccessor<int>(this, "ObstacleAvoidanceMapType"); }
	    }

		/**
		 * 
		 * <summary>
		 * Size of "squares" in the OccupationMap. The system is divided into cells that are then checked for CollisionLocks. Cellsize is in mm.
		 * </summary>
		 */ 
		public ParameterAccessor<double> ObstacleAvoidanceCellSize
	    {
		    // Per the summary, a smaller cell size gives more cells for the same working area,
		    // e.g. 1000 mm at 10 mm cells is 100 cells per axis.
		    get { return new ParameterAccessor<double>(this, "ObstacleAvoidanceCellSize"); }
	    }

		/**
		 * 
		 * <summary>
		 * DEBUG INFORMATION FOR TELBEZO.
		 * </summary>
		 */ 
		public ParameterAccessor<bool> VerboseLogging
	    {
		    get { return new ParameterAccessor<bool>(this, "VerboseLogging"); }
	    }
    }
}
