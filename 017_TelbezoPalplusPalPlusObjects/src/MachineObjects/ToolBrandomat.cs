namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class ToolBrandomatDescription of PAL+ API
    /// MachineObject of XCA type ToolBrandomat.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "ToolBrandomatDescription")]
    public class ToolBrandomat : MachineObjectData, ICalibratable, IComposite, IHasToolTipType, IMachineObjectData, IMountable, ITool, IToolPlungerStrategy, IToolWithoutNeedleGuide 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "ToolBrandomatDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolBrandomat"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal ToolBrandomat(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new ToolBrandomat CreateUpdateObject() 
        {
            // Returns the modifiable copy typed as ToolBrandomat.
            return base.CreateUpdateObject().ToModelObject<ToolBrandomat>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 needs exactly one ModelObjectAttribute on the class.
                return (typeof(ToolBrandomat).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region CalibrationLeftHead : Vector
        /// <summary>
        /// "CalibrationLeftHead" Accessor for PAL+ XCA parameter ToolBrandomatDescription.CalibrationLeftHead.
        /// </summary>
        public ParameterAccessor<Vector> CalibrationLeftHead
        {
            get
            {
                // The left and right head each have their own calibration vector and reference
                // point id. Updating one head does not touch the other.
                return new ParameterAccessor<Vector>(this, "CalibrationLeftHead");
            }
        }
        #endregion

        #region CalibrationRightHead : Vector
        /// <summary>
        /// "CalibrationRightHead" Accessor for PAL+ XCA parameter ToolBrandomatDescription.CalibrationRightHead.
        /// </summary>
        public ParameterAccessor<Vector> CalibrationRightHead
        {
            get
            {
                return new ParameterAccessor<Vector>(this, "CalibrationRightHead");
            }
        }
        #endregion

        #region ReferencePointIdLeftHead : int
        /// <summary>
        /// "ReferencePointIdLeftHead" Accessor for PAL+ XCA parameter ToolBrandomatDescription.ReferencePointIdLeftHead.
        /// </summary>
        public ParameterAccessor<int> ReferencePointIdLeftHead
        {
            get
            {
                // Stored as an int id only. It is not resolved to an object here.
                return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead");
            }
        }
        #endregion

        #region ReferencePointIdRightHead : int
        /// <summary>
        /// "ReferencePointIdRightHead" Accessor for PAL+ XCA parameter ToolBrandomatDescription.ReferencePointIdRightHead.
        /// </summary>
        public ParameterAccessor<int> ReferencePointIdRightHead
        {
            get
            {
                return new ParameterAccessor<int>(this, "ReferencePointIdRightHead");
            }
        }
        #endregion

        #region Location : string
        /// <summary>
        /// "Location" Accessor for PAL+ XCA parameter ToolBrandomatDescription.Location.
        /// </summary>
        public ParameterAccessor<string> Location
        {
            get
            {
                // Location and DisplayLocation are distinct keys. Writing one does not change the
                // other.
                return new ParameterAccessor<string>(this, "Location");
            }
        }
        #endregion

        #region DisplayLocation : string
        /// <summary>
        /// "DisplayLocation" Accessor for PAL+ XCA parameter ToolBrandomatDescription.DisplayLocation.
        /// </summary>
        public ParameterAccessor<string> DisplayLocation
        {
            get
            {
                return new ParameterAccessor<string>(this, "DisplayLocation");
            }
        }
        #endregion

        #region Length : double
        /// <summary>
        /// "Length" Accessor for PAL+ XCA parameter ToolBrandomatDescription.Length.
        /// </summary>
        public ParameterAccessor<double> Length
        {
            get
            {
                // Length, MountingPlateThickness and InstrumentLength are independent doubles. No
                // sum or relation among them is computed in this class.
                return new ParameterAccessor<double>(this, "Length");
            }
        }
        #endregion

        #region MountingPlateThickness : double
        /// <summary>
        /// "MountingPlateThickness" Accessor for PAL+ XCA parameter ToolBrandomatDescription.MountingPlateThickness.
        /// </summary>
        public ParameterAccessor<double> MountingPlateThickness
        {
            get
            {
                return new ParameterAccessor<double>(this, "MountingPlateThickness");
            }
        }
        #endregion

        #region ToolMapId : int
        /// <summary>
        /// "ToolMapId" Accessor for PAL+ XCA parameter ToolBrandomatDescription.ToolMapId.
        /// </summary>
        public ParameterAccessor<int> ToolMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "ToolMapId");
            }
        }
        #endregion

        #region CouplingCount : int
        /// <summary>
        /// "CouplingCount" Accessor for PAL+ XCA parameter ToolBrandomatDescription.CouplingCount.
        /// </summary>
        public ParameterAccessor<int> CouplingCount
        {
            get
            {
                // This tool's own "CouplingCount" key is separate from the identically named
                // parameter on the tool controller objects.
                return new ParameterAccessor<int>(this, "CouplingCount");
            }
        }
        #endregion

        #region ReservedParkSlot : string
        /// <summary>
        /// "ReservedParkSlot" Accessor for PAL+ XCA parameter ToolBrandomatDescription.ReservedParkSlot.
        /// </summary>
        public ParameterAccessor<string> ReservedParkSlot
        {
            get
            {
                // A string reference, kept unvalidated against any existing slot.
                return new ParameterAccessor<string>(this, "ReservedParkSlot");
            }
        }
        #endregion

        #region InstrumentLength : double
        /// <summary>
        /// "InstrumentLength" Accessor for PAL+ XCA parameter ToolBrandomatDescription.InstrumentLength.
        /// </summary>
        public ParameterAccessor<double> InstrumentLength
        {
            get
            {
                return new ParameterAccessor<double>(this, "InstrumentLength");
            }
        }
        #endregion

        #region SupportsPlungerCalibration : bool
        /// <summary>
        /// "SupportsPlungerCalibration" Accessor for PAL+ XCA parameter ToolBrandomatDescription.SupportsPlungerCalibration.
        /// </summary>
        public ParameterAccessor<bool> SupportsPlungerCalibration
        {
            get
            {
                // SupportsPlungerCalibration and HasPlunger are read separately. Consistency
                // between the two flags is not enforced here.
                return new ParameterAccessor<bool>(this, "SupportsPlungerCalibration");
            }
        }
        #endregion

        #region HasPlunger : bool
        /// <summary>
        /// "HasPlunger" Accessor for PAL+ XCA parameter ToolBrandomatDescription.HasPlunger.
        /// </summary>
        public ParameterAccessor<bool> HasPlunger
        {
            get
            {
                return new ParameterAccessor<bool>(this, "HasPlunger");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
