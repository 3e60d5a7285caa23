using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// Generated palplus machine object to access attributes of the 'ToolDRANONOGasbench' machine object type.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "ToolDRANONOGasbench_55Description")]
    public class ToolDRANONOGasbench_55 : MachineObjectData, ICalibratable, IComposite, IHasToolTipType, IMountable, ITool, IToolNeedle, IToolPlungerStrategy, IToolDRANONOGasbench
    {
        /// <summary>
        /// Gets the name of the machine object type.
        /// </summary>
        public const string TypeName = "ToolDRANONOGasbench_55Description";
        /// <summary>
        /// Internal, so instances come from the framework wrapping an existing MachineObjectData
        /// rather than from callers constructing the type directly.
        /// </summary>
        internal ToolDRANONOGasbench_55(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Gets an update object of this machine object.
        /// </summary>
        public new ToolDRANONOGasbench_55 CreateUpdateObject()
        {
            // The base update object is rewrapped as this type so the typed accessors below can be
            // used on it before the update is applied.
            return base.CreateUpdateObject().ToModelObject<ToolDRANONOGasbench_55>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 is always present because the class carries exactly one ModelObject
                // attribute; removing that attribute would make this throw.
                return typeof(ToolDRANONOGasbench_55).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }
        #region interface ICalibratable
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationLeftHead
        {
            get
            {
                // Each read builds a fresh accessor bound to this object and the parameter name,
                // so the string must match the machine object type's parameter exactly.
                return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationLeftHead");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector> CalibrationRightHead
        {
            get
            {
                return new ParameterAccessor<Telbezo.Palplus.Base.Mathematics.Vector>(this, "CalibrationRightHead");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> ReferencePointIdLeftHead
        {
            get
            {
                // Left and right heads keep separate reference point ids alongside their separate
                // calibration vectors, so the two must be changed together per head.
                return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> ReferencePointIdRightHead
        {
            get
            {
                return new ParameterAccessor<int>(this, "ReferencePointIdRightHead");
            }
        }
        #endregion
        #region interface IMountable
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> Location
        {
            get
            {
                // Location and DisplayLocation are separate parameters; changing one does not
                // change the other.
                return new ParameterAccessor<string>(this, "Location");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> DisplayLocation
        {
            get
            {
                return new ParameterAccessor<string>(this, "DisplayLocation");
            }
        }
        #endregion
        #region interface ITool
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> Length
        {
            get
            {
                // Length, MountingPlateThickness, InstrumentLength and NeedleLength are all
                // separate double parameters; none is derived from another here.
                return new ParameterAccessor<double>(this, "Length");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> MountingPlateThickness
        {
            get
            {
                return new ParameterAccessor<double>(this, "MountingPlateThickness");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> ToolMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "ToolMapId");
            }
        }
        #endregion
        #region interface IToolNeedle
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> CouplingCount
        {
            get
            {
                // An int accessor; the name is used verbatim as the parameter key.
                return new ParameterAccessor<int>(this, "CouplingCount");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<string> ReservedParkSlot
        {
            get
            {
                return new ParameterAccessor<string>(this, "ReservedParkSlot");
            }
        }
        #endregion
        #region interface IToolPlungerStrategy
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> InstrumentLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "InstrumentLength");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> NeedleGuideType
        {
            get
            {
                return new ParameterAccessor<int>(this, "NeedleGuideType");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<double> NeedleLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "NeedleLength");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<int> NeedleMode
        {
            get
            {
                return new ParameterAccessor<int>(this, "NeedleMode");
            }
        }
        #endregion
        #region interface IToolDRANONOGasbench
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> LeftNeedleType
        {
            get
            {
                // The needle types are references to other machine objects, held per head like the
                // calibration values above.
                return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "LeftNeedleType");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> RightNeedleType
        {
            get
            {
                return new ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference>(this, "RightNeedleType");
            }
        }
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> SupportsPlungerCalibration
        {
            get
            {
                // Exposed as a plain bool parameter; no check here ties it to HasPlunger.
                return new ParameterAccessor<bool>(this, "SupportsPlungerCalibration");
            }
        }
        #endregion
        /// <summary>
        /// Gets the parameter.
        /// </summary>
        public ParameterAccessor<bool> HasPlunger
        {
            get
            {
                // Declared outside every interface region, so it is reachable only through this
                // concrete type and not through ITool or the other interfaces.
                return new ParameterAccessor<bool>(this, "HasPlunger");
            }
        }
    }
}
