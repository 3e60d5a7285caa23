using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// The type name in this attribute must match TypeName; the class is handled as a conditioning
    /// station.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "AGIInjectorDescription")]
    public class AGIInjector : MachineObjectData, IConditioningStation
    {
        public const string TypeName = "AGIInjectorDescription";
        
        internal AGIInjector(MachineObjectData dataObject) : base(dataObject)
        {
        }
        
        /// <summary>
        /// Returns a typed update object; edits apply to it rather than this instance.
        /// </summary>
        public new AGIInjector CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<AGIInjector>();
		}

        /// <summary>
        /// Reflection lookup on each access; [0] throws if the attribute is removed.
        /// </summary>
        private static ModelObjectAttribute Metadata =>
            (typeof (AGIInjector).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0]) as ModelObjectAttribute;

        #region Parameters
        /// <summary>
        /// Max Speed when moving into the viscous area, m/s
        /// </summary>
        public ParameterAccessor<double> PenetrationSpeed => new ParameterAccessor<double>(this, "PenetrationSpeed");

        /// <summary>
        /// Max Speed when moving out of the viscous area, m/s
        /// </summary>
        public ParameterAccessor<double> DepenetrationSpeed => new ParameterAccessor<double>(this, "DepenetrationSpeed");

        /// <summary>
        /// Z coordinate Offset to correct for the level of solution in the reservoir
        /// </summary>
        public ParameterAccessor<double> ZTolerance => new ParameterAccessor<double>(this, "ZTolerance");

        /// <summary>
        /// Variance for moving into viscous area, m
        /// </summary>
        public ParameterAccessor<double> PositionTolerance => new ParameterAccessor<double>(this, "PositionTolerance");

        /// <summary>
        /// Default, maximum and minimum penetration depths are separate parameters, so the default
        /// is not forced here to lie between the other two.
        /// </summary>
        public ParameterAccessor<double> DefNdlPenetrDepth => new ParameterAccessor<double>(this, "DefNdlPenetrDepth");

        public ParameterAccessor<double> MaxNdlPenetrDepth => new ParameterAccessor<double>(this, "MaxNdlPenetrDepth");

        public ParameterAccessor<double> MinNdlPenetrDepth => new ParameterAccessor<double>(this, "MinNdlPenetrDepth");
        
        /// <summary>
        /// Accessors address parameters by name, so each string must match the stored parameter
        /// name exactly.
        /// </summary>
        public ParameterAccessor<int> MaxIndex => new ParameterAccessor<int>(this, "MaxIndex");
        #endregion
    }
}
