namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System.Xml.Serialization;
    using Telbezo.Palplus.PalPlusApi;

    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.Base.ParameterFramework;

    /// <summary>
    /// Class DRANONOMagnCartridgeFeederDescription of PAL+ API
    /// MachineObject of XCA type DRANONOMagnCartridgeFeeder.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "DRANONOMagnCartridgeFeederDescription")]
    public class DRANONOMagnCartridgeFeeder : MachineObjectData, IAxis, IComposite, IDataPublisher, IMachineObjectData, IPalBusObject, IPalDrive, IPalDriveLinear 
    {
        /// <summary>
        /// The name of the PAL+ object.
        /// </summary>
        public const string TypeName = "DRANONOMagnCartridgeFeederDescription";

        /// <summary>
        /// Initializes a new instance of the <see cref="DRANONOMagnCartridgeFeeder"/> class.
        /// </summary>
        /// <param name="dataObject">PAL+ object data to create this object from.</param>
        internal DRANONOMagnCartridgeFeeder(MachineObjectData dataObject)
            : base((IMachineObjectData)dataObject)
        {
        }

        /// <summary>
        /// Create an update object to apply configuration changes.
        /// </summary>
        /// <returns>Modifiable copy of this object.</returns>
        public new DRANONOMagnCartridgeFeeder CreateUpdateObject() 
        {
            // Hides the base method so callers get this typed wrapper. The base call builds the
            // modifiable copy, and ToModelObject re-wraps it as a DRANONOMagnCartridgeFeeder. Changes
            // should be made on that copy, not on this instance.
            return base.CreateUpdateObject().ToModelObject<DRANONOMagnCartridgeFeeder>();
        }

        /// <summary>
        /// Get the field mapping from c# attributes for this class.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            // The attribute is looked up again on every access and never cached.
            get
            {
                // Index 0 relies on the class carrying exactly one ModelObjectAttribute. If the
                // attribute is removed, this throws instead of returning null. Its name string
                // must stay equal to TypeName.
                return (typeof(DRANONOMagnCartridgeFeeder).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute);
            }
        }

        #region ParameterFramework

        #region Properties

        #region DeviceError : int
        /// <summary>
        /// "DeviceError" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.DeviceError.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get
            {
                // Every read returns a fresh accessor bound to this object. The literal is the
                // parameter key, so renaming the property leaves the parameter untouched, but
                // editing the string breaks the binding.
                return new ParameterAccessor<int>(this, "DeviceError");
            }
        }
        #endregion

        #region DeviceErrorName : string
        /// <summary>
        /// "DeviceErrorName" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.DeviceErrorName.
        /// </summary>
        public ParameterAccessor<string> DeviceErrorName
        {
            get
            {
                // The name is read through a separate string accessor. Nothing here ties it to the
                // DeviceError value read at another moment.
                return new ParameterAccessor<string>(this, "DeviceErrorName");
            }
        }
        #endregion

        #region DeviceState : int
        /// <summary>
        /// "DeviceState" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.DeviceState.
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get
            {
                // Read as a raw int. This class defines no enum or range check for the state.
                return new ParameterAccessor<int>(this, "DeviceState");
            }
        }
        #endregion

        #region DeviceWriteMapId : int
        /// <summary>
        /// "DeviceWriteMapId" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.DeviceWriteMapId.
        /// </summary>
        public ParameterAccessor<int> DeviceWriteMapId
        {
            get
            {
                // Shares the name "DeviceWriteMapId" with the tool controller classes. Each
                // accessor resolves the name against its own object.
                return new ParameterAccessor<int>(this, "DeviceWriteMapId");
            }
        }
        #endregion

        #region DynRedFactor : double
        /// <summary>
        /// "DynRedFactor" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.DynRedFactor.
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            get
            {
                // The accessor holds a double, and no range is enforced on this side.
                return new ParameterAccessor<double>(this, "DynRedFactor");
            }
        }
        #endregion

        #region IsCalibrated : bool
        /// <summary>
        /// "IsCalibrated" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.IsCalibrated.
        /// </summary>
        public ParameterAccessor<bool> IsCalibrated
        {
            get
            {
                // A flag is only as current as the object data it was read from. An update copy
                // does not refresh it.
                return new ParameterAccessor<bool>(this, "IsCalibrated");
            }
        }
        #endregion

        #region IsHomed : bool
        /// <summary>
        /// "IsHomed" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.IsHomed.
        /// </summary>
        public ParameterAccessor<bool> IsHomed
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsHomed");
            }
        }
        #endregion

        #region ActualPosition : double
        /// <summary>
        /// "ActualPosition" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.ActualPosition.
        /// </summary>
        public ParameterAccessor<double> ActualPosition
        {
            get
            {
                // The position parameters are plain doubles. No relation to AxisLength or the axis
                // limits is checked here.
                return new ParameterAccessor<double>(this, "ActualPosition");
            }
        }
        #endregion

        #region PositionErrorLimit : double
        /// <summary>
        /// "PositionErrorLimit" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.PositionErrorLimit.
        /// </summary>
        public ParameterAccessor<double> PositionErrorLimit
        {
            get
            {
                return new ParameterAccessor<double>(this, "PositionErrorLimit");
            }
        }
        #endregion

        #region ReferencePosition : double
        /// <summary>
        /// "ReferencePosition" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.ReferencePosition.
        /// </summary>
        public ParameterAccessor<double> ReferencePosition
        {
            get
            {
                return new ParameterAccessor<double>(this, "ReferencePosition");
            }
        }
        #endregion

        #region EncoderIndexPosition : double
        /// <summary>
        /// "EncoderIndexPosition" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.EncoderIndexPosition.
        /// </summary>
        public ParameterAccessor<double> EncoderIndexPosition
        {
            get
            {
                return new ParameterAccessor<double>(this, "EncoderIndexPosition");
            }
        }
        #endregion

        #region CollRetrDist : double
        /// <summary>
        /// "CollRetrDist" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.CollRetrDist.
        /// </summary>
        public ParameterAccessor<double> CollRetrDist
        {
            get
            {
                // CollRetrDist and CollRetrVel are separate parameters, and any consistency
                // between them is left to the device.
                return new ParameterAccessor<double>(this, "CollRetrDist");
            }
        }
        #endregion

        #region CollRetrVel : double
        /// <summary>
        /// "CollRetrVel" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.CollRetrVel.
        /// </summary>
        public ParameterAccessor<double> CollRetrVel
        {
            get
            {
                return new ParameterAccessor<double>(this, "CollRetrVel");
            }
        }
        #endregion

        #region AxisLength : double
        /// <summary>
        /// "AxisLength" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.AxisLength.
        /// </summary>
        public ParameterAccessor<double> AxisLength
        {
            get
            {
                // AxisLength, UpperAxisLimit and LowerAxisLimit are independent accessors. This
                // class does not enforce Lower <= Upper.
                return new ParameterAccessor<double>(this, "AxisLength");
            }
        }
        #endregion

        #region CheckAxisLimit : bool
        /// <summary>
        /// "CheckAxisLimit" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.CheckAxisLimit.
        /// </summary>
        public ParameterAccessor<bool> CheckAxisLimit
        {
            get
            {
                // Exposes the CheckAxisLimit switch only. No limit logic runs in this class.
                return new ParameterAccessor<bool>(this, "CheckAxisLimit");
            }
        }
        #endregion

        #region VelocityMax : double
        /// <summary>
        /// "VelocityMax" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.VelocityMax.
        /// </summary>
        public ParameterAccessor<double> VelocityMax
        {
            get
            {
                // The motion maxima (velocity, acceleration, deceleration, jerk) are each a
                // separate key, written independently.
                return new ParameterAccessor<double>(this, "VelocityMax");
            }
        }
        #endregion

        #region AccelerationMax : double
        /// <summary>
        /// "AccelerationMax" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.AccelerationMax.
        /// </summary>
        public ParameterAccessor<double> AccelerationMax
        {
            get
            {
                return new ParameterAccessor<double>(this, "AccelerationMax");
            }
        }
        #endregion

        #region DecelerationMax : double
        /// <summary>
        /// "DecelerationMax" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.DecelerationMax.
        /// </summary>
        public ParameterAccessor<double> DecelerationMax
        {
            get
            {
                return new ParameterAccessor<double>(this, "DecelerationMax");
            }
        }
        #endregion

        #region JerkMax : double
        /// <summary>
        /// "JerkMax" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.JerkMax.
        /// </summary>
        public ParameterAccessor<double> JerkMax
        {
            get
            {
                return new ParameterAccessor<double>(this, "JerkMax");
            }
        }
        #endregion

        #region HomeDetCurr : double
        /// <summary>
        /// "HomeDetCurr" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.HomeDetCurr.
        /// </summary>
        public ParameterAccessor<double> HomeDetCurr
        {
            get
            {
                return new ParameterAccessor<double>(this, "HomeDetCurr");
            }
        }
        #endregion

        #region HomeSpd : double
        /// <summary>
        /// "HomeSpd" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.HomeSpd.
        /// </summary>
        public ParameterAccessor<double> HomeSpd
        {
            get
            {
                return new ParameterAccessor<double>(this, "HomeSpd");
            }
        }
        #endregion

        #region GearTransmissionRatio : double
        /// <summary>
        /// "GearTransmissionRatio" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.GearTransmissionRatio.
        /// </summary>
        public ParameterAccessor<double> GearTransmissionRatio
        {
            get
            {
                // GearTransmissionRatio and the conversion factors are stored as given. No unit
                // conversion happens in this wrapper.
                return new ParameterAccessor<double>(this, "GearTransmissionRatio");
            }
        }
        #endregion

        #region LengthConversionFactor : double
        /// <summary>
        /// "LengthConversionFactor" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.LengthConversionFactor.
        /// </summary>
        public ParameterAccessor<double> LengthConversionFactor
        {
            get
            {
                // The four conversion factors each map to their own parameter key, with no shared
                // calculation.
                return new ParameterAccessor<double>(this, "LengthConversionFactor");
            }
        }
        #endregion

        #region VelocityConversionFactor : double
        /// <summary>
        /// "VelocityConversionFactor" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.VelocityConversionFactor.
        /// </summary>
        public ParameterAccessor<double> VelocityConversionFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "VelocityConversionFactor");
            }
        }
        #endregion

        #region AccelerationConversionFactor : double
        /// <summary>
        /// "AccelerationConversionFactor" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.AccelerationConversionFactor.
        /// </summary>
        public ParameterAccessor<double> AccelerationConversionFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "AccelerationConversionFactor");
            }
        }
        #endregion

        #region JerkConversionFactor : double
        /// <summary>
        /// "JerkConversionFactor" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.JerkConversionFactor.
        /// </summary>
        public ParameterAccessor<double> JerkConversionFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "JerkConversionFactor");
            }
        }
        #endregion

        #region IdxToEdgeTol : double
        /// <summary>
        /// "IdxToEdgeTol" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.IdxToEdgeTol.
        /// </summary>
        public ParameterAccessor<double> IdxToEdgeTol
        {
            get
            {
                return new ParameterAccessor<double>(this, "IdxToEdgeTol");
            }
        }
        #endregion

        #region UpperAxisLimit : double
        /// <summary>
        /// "UpperAxisLimit" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.UpperAxisLimit.
        /// </summary>
        public ParameterAccessor<double> UpperAxisLimit
        {
            get
            {
                return new ParameterAccessor<double>(this, "UpperAxisLimit");
            }
        }
        #endregion

        #region LowerAxisLimit : double
        /// <summary>
        /// "LowerAxisLimit" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.LowerAxisLimit.
        /// </summary>
        public ParameterAccessor<double> LowerAxisLimit
        {
            get
            {
                return new ParameterAccessor<double>(this, "LowerAxisLimit");
            }
        }
        #endregion

        #region LoadPosition : double
        /// <summary>
        /// "LoadPosition" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.LoadPosition.
        /// </summary>
        public ParameterAccessor<double> LoadPosition
        {
            get
            {
                return new ParameterAccessor<double>(this, "LoadPosition");
            }
        }
        #endregion

        #region MotionFactor : double
        /// <summary>
        /// "MotionFactor" Accessor for PAL+ XCA parameter DRANONOMagnCartridgeFeederDescription.MotionFactor.
        /// </summary>
        public ParameterAccessor<double> MotionFactor
        {
            get
            {
                // This is the last accessor of the feeder. Adding a parameter means adding another
                // accessor with the exact XCA name.
                return new ParameterAccessor<double>(this, "MotionFactor");
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
