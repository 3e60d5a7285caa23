namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class ToolControlDescription of PAL+ API
    /// MachineObject of XCA type ToolControl.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "ToolControlDescription")]
    public class ToolControl : MachineObjectData, IComposite, ICouplingMaintenanceCounters, IDataPublisher, IMachineObjectData, IPalBusObject, IToolControl 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "ToolControlDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolControl"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal ToolControl(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new ToolControl CreateUpdateObject() 
        {
            // Returns the modifiable copy typed as ToolControl.
            return base.CreateUpdateObject().ToModelObject<ToolControl>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Throws if the ModelObjectAttribute is absent, because index 0 is read without a
                // check.
                return (typeof(ToolControl).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region DeviceError : int
        /// <summary>
        /// "DeviceError" Accessor for PAL+ XCA parameter ToolControlDescription.DeviceError.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get
            {
                // DeviceError, DeviceErrorName and DeviceState reuse the same names as on the
                // feeder, but are resolved against this object.
                return new ParameterAccessor<int>(this, "DeviceError");
            }
        }
        #endregion

        #region DeviceErrorName : string
        /// <summary>
        /// "DeviceErrorName" Accessor for PAL+ XCA parameter ToolControlDescription.DeviceErrorName.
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
        /// "DeviceState" Accessor for PAL+ XCA parameter ToolControlDescription.DeviceState.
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
        /// "DeviceWriteMapId" Accessor for PAL+ XCA parameter ToolControlDescription.DeviceWriteMapId.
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
        /// "ToolPresent" Accessor for PAL+ XCA parameter ToolControlDescription.ToolPresent.
        /// </summary>
        public ParameterAccessor<bool> ToolPresent
        {
            get
            {
                // The tool status flags are independent booleans. For example, ToolPresent may be
                // true while ToolNotIdentified is also true.
                return new ParameterAccessor<bool>(this, "ToolPresent");
            }
        }
        #endregion

        #region ToolNotIdentified : bool
        /// <summary>
        /// "ToolNotIdentified" Accessor for PAL+ XCA parameter ToolControlDescription.ToolNotIdentified.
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
        /// "ToolEepromAccess" Accessor for PAL+ XCA parameter ToolControlDescription.ToolEepromAccess.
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
        /// "HallSensorCovered" Accessor for PAL+ XCA parameter ToolControlDescription.HallSensorCovered.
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
        /// "HasSmartInterface" Accessor for PAL+ XCA parameter ToolControlDescription.HasSmartInterface.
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
        /// "ToolWriteMapId" Accessor for PAL+ XCA parameter ToolControlDescription.ToolWriteMapId.
        /// </summary>
        public ParameterAccessor<int> ToolWriteMapId
        {
            get
            {
                // ToolWriteMapId is a separate key from DeviceWriteMapId.
                return new ParameterAccessor<int>(this, "ToolWriteMapId");
            }
        }
        #endregion

        #region CouplingCount : int
        /// <summary>
        /// "CouplingCount" Accessor for PAL+ XCA parameter ToolControlDescription.CouplingCount.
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
        /// "PwmOut1" Accessor for PAL+ XCA parameter ToolControlDescription.PwmOut1.
        /// </summary>
        public ParameterAccessor<double> PwmOut1
        {
            get
            {
                // PWM channels come in pairs of PwmOutN and PwmAVN for N = 1..4. Each is its own
                // key, so a channel added later needs both accessors.
                return new ParameterAccessor<double>(this, "PwmOut1");
            }
        }
        #endregion

        #region PwmAV1 : double
        /// <summary>
        /// "PwmAV1" Accessor for PAL+ XCA parameter ToolControlDescription.PwmAV1.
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
        /// "PwmOut2" Accessor for PAL+ XCA parameter ToolControlDescription.PwmOut2.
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
        /// "PwmAV2" Accessor for PAL+ XCA parameter ToolControlDescription.PwmAV2.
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
        /// "PwmOut3" Accessor for PAL+ XCA parameter ToolControlDescription.PwmOut3.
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
        /// "PwmAV3" Accessor for PAL+ XCA parameter ToolControlDescription.PwmAV3.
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
        /// "PwmOut4" Accessor for PAL+ XCA parameter ToolControlDescription.PwmOut4.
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
        /// "PwmAV4" Accessor for PAL+ XCA parameter ToolControlDescription.PwmAV4.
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
        /// "ToolMountingState" Accessor for PAL+ XCA parameter ToolControlDescription.ToolMountingState.
        /// </summary>
        public ParameterAccessor<int> ToolMountingState
        {
            get
            {
                // A raw int state with no enum mapping in this class.
                return new ParameterAccessor<int>(this, "ToolMountingState");
            }
        }
        #endregion

        #region ToolCouplingCount : int
        /// <summary>
        /// "ToolCouplingCount" Accessor for PAL+ XCA parameter ToolControlDescription.ToolCouplingCount.
        /// </summary>
        public ParameterAccessor<int> ToolCouplingCount
        {
            get
            {
                // Each counter (tool, needle guide, plunger) has a matching Max key. Comparing
                // count against max is left to callers.
                return new ParameterAccessor<int>(this, "ToolCouplingCount");
            }
        }
        #endregion

        #region MaxToolCouplingCount : int
        /// <summary>
        /// "MaxToolCouplingCount" Accessor for PAL+ XCA parameter ToolControlDescription.MaxToolCouplingCount.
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
        /// "NdlgdCouplingCount" Accessor for PAL+ XCA parameter ToolControlDescription.NdlgdCouplingCount.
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
        /// "MaxNdlgdCouplingCount" Accessor for PAL+ XCA parameter ToolControlDescription.MaxNdlgdCouplingCount.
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
        /// "PlungerCouplingCount" Accessor for PAL+ XCA parameter ToolControlDescription.PlungerCouplingCount.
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
        /// "MaxPlungerCouplingCount" Accessor for PAL+ XCA parameter ToolControlDescription.MaxPlungerCouplingCount.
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
        /// "CouplingCountWarningLevel" Accessor for PAL+ XCA parameter ToolControlDescription.CouplingCountWarningLevel.
        /// </summary>
        public ParameterAccessor<double> CouplingCountWarningLevel
        {
            get
            {
                // A double, unlike the int counters. How it relates to the Max counts is not
                // computed here.
                return new ParameterAccessor<double>(this, "CouplingCountWarningLevel");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
