namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class ToolControlRsiDescription of PAL+ API
    /// MachineObject of XCA type ToolControlRsi.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "ToolControlRsiDescription")]
    public class ToolControlRsi : MachineObjectData, IComposite, IDataPublisher, IMachineObjectData, IPalBusObject, IToolControl 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "ToolControlRsiDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolControlRsi"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal ToolControlRsi(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new ToolControlRsi CreateUpdateObject() 
        {
            // Returns the modifiable copy typed as ToolControlRsi.
            return base.CreateUpdateObject().ToModelObject<ToolControlRsi>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws if the ModelObjectAttribute is missing.
                return (typeof(ToolControlRsi).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region DeviceError : int
        /// <summary>
        /// "DeviceError" Accessor for PAL+ XCA parameter ToolControlRsiDescription.DeviceError.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get
            {
                // This class shares the device and tool keys with ToolControl, but exposes no
                // coupling counters or maintenance limits. It does not implement
                // ICouplingMaintenanceCounters either.
                return new ParameterAccessor<int>(this, "DeviceError");
            }
        }
        #endregion

        #region DeviceErrorName : string
        /// <summary>
        /// "DeviceErrorName" Accessor for PAL+ XCA parameter ToolControlRsiDescription.DeviceErrorName.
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
        /// "DeviceState" Accessor for PAL+ XCA parameter ToolControlRsiDescription.DeviceState.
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
        /// "DeviceWriteMapId" Accessor for PAL+ XCA parameter ToolControlRsiDescription.DeviceWriteMapId.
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
        /// "ToolPresent" Accessor for PAL+ XCA parameter ToolControlRsiDescription.ToolPresent.
        /// </summary>
        public ParameterAccessor<bool> ToolPresent
        {
            get
            {
                // The flags are independent booleans read from this object's data.
                return new ParameterAccessor<bool>(this, "ToolPresent");
            }
        }
        #endregion

        #region ToolNotIdentified : bool
        /// <summary>
        /// "ToolNotIdentified" Accessor for PAL+ XCA parameter ToolControlRsiDescription.ToolNotIdentified.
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
        /// "ToolEepromAccess" Accessor for PAL+ XCA parameter ToolControlRsiDescription.ToolEepromAccess.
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
        /// "HallSensorCovered" Accessor for PAL+ XCA parameter ToolControlRsiDescription.HallSensorCovered.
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
        /// "HasSmartInterface" Accessor for PAL+ XCA parameter ToolControlRsiDescription.HasSmartInterface.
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
        /// "ToolWriteMapId" Accessor for PAL+ XCA parameter ToolControlRsiDescription.ToolWriteMapId.
        /// </summary>
        public ParameterAccessor<int> ToolWriteMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "ToolWriteMapId");
            }
        }
        #endregion

        #region CouplingCount : int
        /// <summary>
        /// "CouplingCount" Accessor for PAL+ XCA parameter ToolControlRsiDescription.CouplingCount.
        /// </summary>
        public ParameterAccessor<int> CouplingCount
        {
            get
            {
                // Only the single CouplingCount is available here. There are no per-part counters
                // or maxima.
                return new ParameterAccessor<int>(this, "CouplingCount");
            }
        }
        #endregion

        #region PwmOut1 : double
        /// <summary>
        /// "PwmOut1" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmOut1.
        /// </summary>
        public ParameterAccessor<double> PwmOut1
        {
            get
            {
                // The PWM pairs PwmOutN and PwmAVN cover channels 1..4, each with its own key.
                return new ParameterAccessor<double>(this, "PwmOut1");
            }
        }
        #endregion

        #region PwmAV1 : double
        /// <summary>
        /// "PwmAV1" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmAV1.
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
        /// "PwmOut2" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmOut2.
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
        /// "PwmAV2" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmAV2.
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
        /// "PwmOut3" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmOut3.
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
        /// "PwmAV3" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmAV3.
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
        /// "PwmOut4" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmOut4.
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
        /// "PwmAV4" Accessor for PAL+ XCA parameter ToolControlRsiDescription.PwmAV4.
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
        /// "ToolMountingState" Accessor for PAL+ XCA parameter ToolControlRsiDescription.ToolMountingState.
        /// </summary>
        public ParameterAccessor<int> ToolMountingState
        {
            get
            {
                // The last accessor. The raw int state is returned without interpretation.
                return new ParameterAccessor<int>(this, "ToolMountingState");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
