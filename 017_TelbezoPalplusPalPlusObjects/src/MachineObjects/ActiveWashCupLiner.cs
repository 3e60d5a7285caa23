using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// The type name in this attribute must match TypeName, since the model maps stored
    /// descriptions to this class by that string.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "ActiveWashCupLinerDescription")]
    public class ActiveWashCupLiner : MachineObjectData, IComposite, IWashSource
    {
        public const string TypeName = "ActiveWashCupLinerDescription";
        
        /// <summary>
        /// Internal so instances come only from wrapping an existing data object, not from outside
        /// callers.
        /// </summary>
        internal ActiveWashCupLiner(MachineObjectData dataObject) : base(dataObject)
        {
        }
        
        /// <summary>
        /// Hides the base method to return the typed wrapper; the base result is rewrapped, so
        /// edits go to the update object, not this instance.
        /// </summary>
        public new ActiveWashCupLiner CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<ActiveWashCupLiner>();
		}

        /// <summary>
        /// Reads the class attribute by reflection on every access; indexing [0] throws if the
        /// attribute is removed.
        /// </summary>
        private static ModelObjectAttribute Metadata =>
            (typeof (ActiveWashCupLiner).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0]) as ModelObjectAttribute;
        #region Parameters

         /// <summary>
        /// Current index in the list; does nothing to the physical holder
        /// </summary>
        public ParameterAccessor<int> Index => new ParameterAccessor<int>(this, "Index");

        /// <summary>
        /// Max index in the list; does nothing to the physical holder
        /// </summary>
        public ParameterAccessor<int> MaxIndex => new ParameterAccessor<int>(this, "MaxIndex");

        /// <summary>
        /// Distance for retracting to above the wash source before wash is deactivated
        /// </summary>
        public ParameterAccessor<double> VoidDistance => new ParameterAccessor<double>(this, "VoidDistance");

        /// <summary>
        /// Volume of wash solution that a fresh, filled wash site source has
        /// </summary>
        public ParameterAccessor<double> Volume => new ParameterAccessor<double>(this, "Volume");

        /// <summary>
        /// Z coordinate Offset to correct for less solution than fillheight in the wash reservoir
        /// </summary>
        public ParameterAccessor<double> ZTolerance => new ParameterAccessor<double>(this, "ZTolerance");

        /// <summary>
        /// Max Speed when moving into the wash source, m/s
        /// </summary>
        public ParameterAccessor<double> PenetrationSpeed => new ParameterAccessor<double>(this, "PenetrationSpeed");

        /// <summary>
        /// Max Speed when moving out of the wash source, m/s
        /// </summary>
        public ParameterAccessor<double> DepenetrationSpeed => new ParameterAccessor<double>(this, "DepenetrationSpeed");

        /// <summary>
        /// Max Needle penetration depth
        /// </summary>
        public ParameterAccessor<double> MaxNdlPenetrDepth => new ParameterAccessor<double>(this, "MaxNdlPenetrDepth");

        /// <summary>
        /// Default Needle penetration depth
        /// </summary>
        public ParameterAccessor<double> DefNdlPenetrDepth => new ParameterAccessor<double>(this, "DefNdlPenetrDepth");

        #endregion
    }
}
