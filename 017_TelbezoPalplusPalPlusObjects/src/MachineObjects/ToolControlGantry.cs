namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class ToolControlGantryDescription of PAL+ API
    /// MachineObject of XCA type ToolControlGantry.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "ToolControlGantryDescription")]
    public class ToolControlGantry : MachineObjectData, IComposite, IMachineObjectData, ICouplingMaintenanceCounters, IDataPublisher, IPalBusObject, IToolControl 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "ToolControlGantryDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolControlGantry"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal ToolControlGantry(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new ToolControlGantry CreateUpdateObject() 
        {
            // Returns the modifiable copy typed as ToolControlGantry.
            return base.CreateUpdateObject().ToModelObject<ToolControlGantry>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Needs exactly one ModelObjectAttribute, whose name must match TypeName.
                return (typeof(ToolControlGantry).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region DeviceError : int
        /// <summary>
        /// "DeviceError" Accessor for PAL+ XCA parameter ToolControlGantryDescription.DeviceError.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get
            {
                // This parameter set mirrors ToolControl name for name, but belongs to a distinct
                // XCA type. Adding a key to one class does not add it to the other.
                return new ParameterAccessor<int>(this, "DeviceError");
            }
        }
        #endregion

        #region DeviceErrorName : string
        /// <summary>
        /// "DeviceErrorName" Accessor for PAL+ XCA parameter ToolControlGantryDescription.DeviceErrorName.
        /// </summary>
        public ParameterAccessor<string> DeviceErrorName
        {
            get
            {
                return new ParameterAccessor<string>(this, "DeviceErrorName");
            }
        }
        #endregion

        #region DeviceState : int
        /// <summary>
        /// "DeviceState" Accessor for PAL+ XCA parameter ToolControlGantryDescription.DeviceState.
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceState");
            }
        }
        #endregion

        #region DeviceWriteMapId : int
        /// <summary>
        /// "DeviceWriteMapId" Accessor for PAL+ XCA parameter ToolControlGantryDescription.DeviceWriteMapId.
        /// </summary>
        public ParameterAccessor<int> DeviceWriteMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceWriteMapId");
            }
        }
        #endregion

        #region ToolPresent : bool
        /// <summary>
        /// "ToolPresent" Accessor for PAL+ XCA parameter ToolControlGantryDescription.ToolPresent.
        /// </summary>
        public ParameterAccessor<bool> ToolPresent
        {
            get
            {
                // The status flags are read independently, with no combined state derived here.
                return new ParameterAccessor<bool>(this, "ToolPresent");
            }
        }
        #endregion

        #region ToolNotIdentified : bool
        /// <summary>
        /// "ToolNotIdentified" Accessor for PAL+ XCA parameter ToolControlGantryDescription.ToolNotIdentified.
        /// </summary>
        public ParameterAccessor<bool> ToolNotIdentified
        {
            get
            {
                return new ParameterAccessor<bool>(this, "ToolNotIdentified");
            }
        }
        #endregion

        #region ToolEepromAccess : bool
        /// <summary>
        /// "ToolEepromAccess" Accessor for PAL+ XCA parameter ToolControlGantryDescription.ToolEepromAccess.
        /// </summary>
        public ParameterAccessor<bool> ToolEepromAccess
        {
            get
            {
                return new ParameterAccessor<bool>(this, "ToolEepromAccess");
            }
        }
        #endregion

        #region HallSensorCovered : bool
        /// <summary>
        /// "HallSensorCovered" Accessor for PAL+ XCA parameter ToolControlGantryDescription.HallSensorCovered.
        /// </summary>
        public ParameterAccessor<bool> HallSensorCovered
        {
            get
            {
                return new ParameterAccessor<bool>(this, "HallSensorCovered");
            }
        }
        #endregion

        #region HasSmartInterface : bool
        /// <summary>
        /// "HasSmartInterface" Accessor for PAL+ XCA parameter ToolControlGantryDescription.HasSmartInterface.
        /// </summary>
        public ParameterAccessor<bool> HasSmartInterface
        {
            get
            {
                return new ParameterAccessor<bool>(this, "HasSmartInterface");
            }
        }
        #endregion

        #region ToolWriteMapId : int
        /// <summary>
        /// "ToolWriteMapId" Accessor for PAL+ XCA parameter ToolControlGantryDescription.ToolWriteMapId.
        /// </summary>
        public ParameterAccessor<int> ToolWriteMapId
        {
            get
            {
                // Kept distinct from DeviceWriteMapId.
                return new ParameterAccessor<int>(this, "ToolWriteMapId");
            }
        }
        #endregion

        #region CouplingCount : int
        /// <summary>
        /// "CouplingCount" Accessor for PAL+ XCA parameter ToolControlGantryDescription.CouplingCount.
        /// </summary>
        public ParameterAccessor<int> CouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "CouplingCount");
            }
        }
        #endregion

        #region PwmOut1 : double
        /// <summary>
        /// "PwmOut1" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmOut1.
        /// </summary>
        public ParameterAccessor<double> PwmOut1
        {
            get
            {
                // The PwmOutN and PwmAVN pairs cover channels 1..4, one key each.
                return new ParameterAccessor<double>(this, "PwmOut1");
            }
        }
        #endregion

        #region PwmAV1 : double
        /// <summary>
        /// "PwmAV1" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmAV1.
        /// </summary>
        public ParameterAccessor<double> PwmAV1
        {
            get
            {
                return new ParameterAccessor<double>(this, "PwmAV1");
            }
        }
        #endregion

        #region PwmOut2 : double
        /// <summary>
        /// "PwmOut2" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmOut2.
        /// </summary>
        public ParameterAccessor<double> PwmOut2
        {
            get
            {
                return new ParameterAccessor<double>(this, "PwmOut2");
            }
        }
        #endregion

        #region PwmAV2 : double
        /// <summary>
        /// "PwmAV2" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmAV2.
        /// </summary>
        public ParameterAccessor<double> PwmAV2
        {
            get
            {
                return new ParameterAccessor<double>(this, "PwmAV2");
            }
        }
        #endregion

        #region PwmOut3 : double
        /// <summary>
        /// "PwmOut3" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmOut3.
        /// </summary>
        public ParameterAccessor<double> PwmOut3
        {
            get
            {
                return new ParameterAccessor<double>(this, "PwmOut3");
            }
        }
        #endregion

        #region PwmAV3 : double
        /// <summary>
        /// "PwmAV3" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmAV3.
        /// </summary>
        public ParameterAccessor<double> PwmAV3
        {
            get
            {
                return new ParameterAccessor<double>(this, "PwmAV3");
            }
        }
        #endregion

        #region PwmOut4 : double
        /// <summary>
        /// "PwmOut4" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmOut4.
        /// </summary>
        public ParameterAccessor<double> PwmOut4
        {
            get
            {
                return new ParameterAccessor<double>(this, "PwmOut4");
            }
        }
        #endregion

        #region PwmAV4 : double
        /// <summary>
        /// "PwmAV4" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PwmAV4.
        /// </summary>
        public ParameterAccessor<double> PwmAV4
        {
            get
            {
                return new ParameterAccessor<double>(this, "PwmAV4");
            }
        }
        #endregion

        #region ToolMountingState : int
        /// <summary>
        /// "ToolMountingState" Accessor for PAL+ XCA parameter ToolControlGantryDescription.ToolMountingState.
        /// </summary>
        public ParameterAccessor<int> ToolMountingState
        {
            get
            {
                // A raw int with no mapping to named states.
                return new ParameterAccessor<int>(this, "ToolMountingState");
            }
        }
        #endregion

        #region ToolCouplingCount : int
        /// <summary>
        /// "ToolCouplingCount" Accessor for PAL+ XCA parameter ToolControlGantryDescription.ToolCouplingCount.
        /// </summary>
        public ParameterAccessor<int> ToolCouplingCount
        {
            get
            {
                // The counters and their Max limits are separate ints, with no overflow or limit
                // check on this side.
                return new ParameterAccessor<int>(this, "ToolCouplingCount");
            }
        }
        #endregion

        #region MaxToolCouplingCount : int
        /// <summary>
        /// "MaxToolCouplingCount" Accessor for PAL+ XCA parameter ToolControlGantryDescription.MaxToolCouplingCount.
        /// </summary>
        public ParameterAccessor<int> MaxToolCouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaxToolCouplingCount");
            }
        }
        #endregion

        #region NdlgdCouplingCount : int
        /// <summary>
        /// "NdlgdCouplingCount" Accessor for PAL+ XCA parameter ToolControlGantryDescription.NdlgdCouplingCount.
        /// </summary>
        public ParameterAccessor<int> NdlgdCouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "NdlgdCouplingCount");
            }
        }
        #endregion

        #region MaxNdlgdCouplingCount : int
        /// <summary>
        /// "MaxNdlgdCouplingCount" Accessor for PAL+ XCA parameter ToolControlGantryDescription.MaxNdlgdCouplingCount.
        /// </summary>
        public ParameterAccessor<int> MaxNdlgdCouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaxNdlgdCouplingCount");
            }
        }
        #endregion

        #region PlungerCouplingCount : int
        /// <summary>
        /// "PlungerCouplingCount" Accessor for PAL+ XCA parameter ToolControlGantryDescription.PlungerCouplingCount.
        /// </summary>
        public ParameterAccessor<int> PlungerCouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "PlungerCouplingCount");
            }
        }
        #endregion

        #region MaxPlungerCouplingCount : int
        /// <summary>
        /// "MaxPlungerCouplingCount" Accessor for PAL+ XCA parameter ToolControlGantryDescription.MaxPlungerCouplingCount.
        /// </summary>
        public ParameterAccessor<int> MaxPlungerCouplingCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaxPlungerCouplingCount");
            }
        }
        #endregion

        #region CouplingCountWarningLevel : double
        /// <summary>
        /// "CouplingCountWarningLevel" Accessor for PAL+ XCA parameter ToolControlGantryDescription.CouplingCountWarningLevel.
        /// </summary>
        public ParameterAccessor<double> CouplingCountWarningLevel
        {
            get
            {
                // The warning level is a double and is not compared with the counters here.
                return new ParameterAccessor<double>(this, "CouplingCountWarningLevel");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
