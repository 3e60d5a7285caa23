using System;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    // This file has been generated based on the file DriveWLsiRsiDescription.desc.xsd.
    // It contains wrappers/accessor for the 
    //     DriveWLsiRsi(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject)

    [ModelObject(ModelObjectType.MachineObject, DriveWLsiRsi.TypeName)]
    public class DriveWLsiRsi : MachineObjectData,
        IAxis, ICalibratableCoupling, IPlunger
    {
        /// <summary>
        /// The framework maps this type through this description name. It must match the
        /// description that holds these parameters.
        /// </summary>
        public const string TypeName = "DriveWLsiRsiDescription";

        /// <summary>
        /// Internal constructor. It wraps an existing data object, and the accessors read from and
        /// write to that object.
        /// </summary>
        internal DriveWLsiRsi(MachineObjectData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Hides the base method to return the typed wrapper. Calls made through a base-typed
        /// reference get the untyped result.
        /// </summary>
        public new DriveWLsiRsi CreateUpdateObject()
        {
            // Re-wraps the update object created by the base as this type. Edits made through it
            // go to the update object.
            return base.CreateUpdateObject().ToModelObject<DriveWLsiRsi>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 relies on the single ModelObject attribute on this class. Without it the
                // indexer throws; with the wrong attribute type the cast yields null.
                return typeof (DriveWLsiRsi).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        /// This parameter signalizes an error of the peripheral device.
        /// </summary>

        public ParameterAccessor<int> DeviceError
        {
            // A new accessor is built on each get. The string literal selects the parameter and
            // must match the stored name exactly.
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        /// <summary>
        /// This parameter contains the error name of the peripheral device.
        /// </summary>

        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        /// <summary>
        /// This parameter contains the state of the peripheral device.
        /// </summary>

        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        /// <summary>
        /// Device write map id. This is used internally for sending commands to the drive device.
        /// </summary>

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        /// <summary>
        /// Dynamical reduction factor [0.01-1.0]
        /// </summary>

        public ParameterAccessor<double> DynRedFactor
        {
            // The documented range is 0.01 to 1.0, but no range check happens here.
            get { return new ParameterAccessor<double>(this, "DynRedFactor"); }
        }

        /// <summary>
        /// Flag indicates if the driver is calibrated
        /// </summary>

        public ParameterAccessor<bool> IsCalibrated
        {
            get { return new ParameterAccessor<bool>(this, "IsCalibrated"); }
        }

        /// <summary>
        /// This flag indicates if the reference position of the plunger has been set since bootup.
        /// </summary>

        public ParameterAccessor<bool> IsHomed
        {
            get { return new ParameterAccessor<bool>(this, "IsHomed"); }
        }

        /// <summary>
        /// Actual position of the module [metric unit]
        /// </summary>

        public ParameterAccessor<double> ActualPosition
        {
            get { return new ParameterAccessor<double>(this, "ActualPosition"); }
        }

        /// <summary>
        /// Allowed position error of the drive during the runs [metric unit]
        /// </summary>

        public ParameterAccessor<double> PositionErrorLimit
        {
            get { return new ParameterAccessor<double>(this, "PositionErrorLimit"); }
        }

        /// <summary>
        /// Reference position measured in metric unit.
        /// </summary>

        public ParameterAccessor<double> ReferencePosition
        {
            get { return new ParameterAccessor<double>(this, "ReferencePosition"); }
        }

        /// <summary>
        /// The encoderideal position of the reference sensor position.
		///
		/// This value is also commonly known as "distance to marker"
        /// </summary>

        public ParameterAccessor<double> EncoderIndexPosition
        {
            get { return new ParameterAccessor<double>(this, "EncoderIndexPosition"); }
        }

        /// <summary>
        /// Collar retraction distance [metric]
        /// </summary>

        public ParameterAccessor<double> CollRetrDist
        {
            get { return new ParameterAccessor<double>(this, "CollRetrDist"); }
        }

        /// <summary>
        /// Collar retraction velocity [metric/s]
        /// </summary>

        public ParameterAccessor<double> CollRetrVel
        {
            get { return new ParameterAccessor<double>(this, "CollRetrVel"); }
        }

        /// <summary>
        /// Length of the axis [mm]
        /// </summary>

        public ParameterAccessor<double> AxisLength
        {
            get { return new ParameterAccessor<double>(this, "AxisLength"); }
        }

        /// <summary>
        /// If the parameter is set to "true" a positon check will be done to verify
		/// that the target position lies in the range of
		/// the axis L and U axis limit. If target position violates the range the command will fail.
        /// </summary>

        public ParameterAccessor<bool> CheckAxisLimit
        {
            // When true, a target outside the lower and upper limits makes the command fail.
            get { return new ParameterAccessor<bool>(this, "CheckAxisLimit"); }
        }

        /// <summary>
        /// Maximum velocity, must be lower than ENC limit [metric/s]
        /// </summary>

        public ParameterAccessor<double> VelocityMax
        {
            get { return new ParameterAccessor<double>(this, "VelocityMax"); }
        }

        /// <summary>
        /// Acceleration limit [metric/s/s]
        /// ramp up
        /// </summary>

        public ParameterAccessor<double> AccelerationMax
        {
            get { return new ParameterAccessor<double>(this, "AccelerationMax"); }
        }

        /// <summary>
        /// Deceleration limit [metric/s/s]
        /// ramp down
        /// </summary>

        public ParameterAccessor<double> DecelerationMax
        {
            get { return new ParameterAccessor<double>(this, "DecelerationMax"); }
        }

        /// <summary>
        /// Jerk max value. Maximum change in
        /// acceleration/deceleration.
        ///
        /// Jerk [mm/s/s/s]
        /// </summary>

        public ParameterAccessor<double> JerkMax
        {
            get { return new ParameterAccessor<double>(this, "JerkMax"); }
        }

        /// <summary>
        /// Parameter defines the HOMEDET current.
		/// Maximum homing current, when moving towards hom sensor
        /// </summary>

        public ParameterAccessor<double> HomeDetCurr
        {
            get { return new ParameterAccessor<double>(this, "HomeDetCurr"); }
        }

        /// <summary>
        /// Homing speed TURN 士 [metric/s]
        /// </summary>

        public ParameterAccessor<double> HomeSpd
        {
            get { return new ParameterAccessor<double>(this, "HomeSpd"); }
        }

        /// <summary>
        /// default homing mode
        /// </summary>

        public ParameterAccessor<int> DefaultHomingMode
        {
            get { return new ParameterAccessor<int>(this, "DefaultHomingMode"); }
        }

        /// <summary>
        /// Gear transmission ratio
        /// </summary>

        public ParameterAccessor<double> GearTransmissionRatio
        {
            get { return new ParameterAccessor<double>(this, "GearTransmissionRatio"); }
        }

        /// <summary>
        /// The factor for converting the generic length unit into the drive-specific unit, e.g. Conversion rainmraht->metric
        ///  for belt drive
        /// rainmraht is the Name of generic length unit
        /// metric -> unit defined by drive used in telbezoPCP
        /// </summary>

        public ParameterAccessor<double> LengthConversionFactor
        {
            // This is a scaling factor from generic units to drive units. For example, a factor of
            // 0.5 turns 10 generic units into 5.
            get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
        }

        /// <summary>
        /// The factor for converting the generic velocity unit into the drive-specific unit, e.g. rainmraht/s -> metric/s
        /// for belt drive
        /// rainmraht is the Name of generic length unit
        /// metric -> unit defined by drive used in telbezoPCP
        /// </summary>

        public ParameterAccessor<double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "VelocityConversionFactor"); }
        }

        /// <summary>
        /// The factor for converting the generic acceleration unit into the drive-specific unit, e.g. rainmraht/s/s -> metric/s/s
        /// for belt drive
        /// rainmraht is the Name of generic length unit
        /// metric -> unit defined by drive used in telbezoPCP
        /// </summary>

        public ParameterAccessor<double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); }
        }

        /// <summary>
        /// The factor for converting the generic jerk unit into the drive-specific unit, e.g. rainmraht/s/s/s -> metric/s/s/s
        /// for belt drive
        /// rainmraht is the Name of generic length unit
        /// metric -> unit defined by drive used in telbezoPCP
        /// </summary>

        public ParameterAccessor<double> JerkConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "JerkConversionFactor"); }
        }

        /// <summary>
        /// Tolerance for checking if the index position is near one of the limits
		/// (value is absolute in metric units)
        /// </summary>

        public ParameterAccessor<double> IdxToEdgeTol
        {
            get { return new ParameterAccessor<double>(this, "IdxToEdgeTol"); }
        }

        /// <summary>
        /// Positive refererence per mil of belt length
        /// </summary>

        public ParameterAccessor<double> UpperAxisLimit
        {
            // Per mil of belt length. For example, 900 on a 600 length gives 540.
            get { return new ParameterAccessor<double>(this, "UpperAxisLimit"); }
        }

        /// <summary>
        /// Negative refererence per mil of belt length
        /// </summary>

        public ParameterAccessor<double> LowerAxisLimit
        {
            // Per mil of belt length. For example, 100 on a 600 length gives 60.
            get { return new ParameterAccessor<double>(this, "LowerAxisLimit"); }
        }

        /// <summary>
        /// The encoderideal position of the axis reference
		///
		/// This value is also commonly known as "distance to marker"
		/// if probe is mounted.
        /// </summary>

        public ParameterAccessor<double> EncoderIndexPositionMounted
        {
            // Used when the probe is mounted. The unmounted case is stored separately.
            get { return new ParameterAccessor<double>(this, "EncoderIndexPositionMounted"); }
        }

        /// <summary>
        /// The encoderideal position of the axis reference
		///
		/// This value is also commonly known as "distance to marker"
		/// if probe is not mounted.
        /// </summary>

        public ParameterAccessor<double> EncoderIndexPositionUnmounted
        {
            get { return new ParameterAccessor<double>(this, "EncoderIndexPositionUnmounted"); }
        }

        /// <summary>
        /// Reference position measured in metric unit if probe is mounted
        /// </summary>

        [Obsolete("This parameter should not be used anymore", true)]
        public ParameterAccessor<double> ReferencePositionMounted
        {
            // Obsolete with error set to true, so any use fails to compile.
            get { return new ParameterAccessor<double>(this, "ReferencePositionMounted"); }
        }

        /// <summary>
        /// Reference position measured in metric unit if probe is not mounted.
        /// </summary>

        [Obsolete("This parameter should not be used anymore", true)]
        public ParameterAccessor<double> ReferencePositionUnmounted
        {
            // Obsolete with error set to true, so any use fails to compile.
            get { return new ParameterAccessor<double>(this, "ReferencePositionUnmounted"); }
        }

        /// <summary>
        /// Use plunger position check while executing Command
        /// (not the Position Switch).
        /// 1= Plunger position is checked.
        /// 0= Plunger position is not checked.
        ///
        /// For correct plunger position it is necesearry to work in correct PlungerMode and the
        /// hall sensor has to be at the correct axis.
        ///
        /// If the hall sensor reports the wrong plunger position, a warning will be issued.
        /// Should the hall sensor be blocked, the plunger position cannot be verified, for this reason
        /// no warning will be issued.
        /// </summary>

        public ParameterAccessor<bool> CheckPlunger
        {
            // This is a bool flag. The check also depends on CheckPlungerMode and on where the
            // hall sensor is placed.
            get { return new ParameterAccessor<bool>(this, "CheckPlunger"); }
        }

        /// <summary>
        /// Type of plunger mode which should be checked hardware side
        ///  0=plunger will report unmounted state.
        ///  1=no checking, plunger is allowed to be unmounted or mounted. (Parameter to work in cases when the collar is
        /// to high, so plunger doesn't influence hall sensor)
        ///  2=plunger may be mounted or remounted during axis runs.
        ///  3=plunger must stay mounted during axis runs.
        /// </summary>

        public ParameterAccessor<int> CheckPlungerMode
        {
            // Only the values 0 to 3 are documented, and other integers are not rejected here.
            get { return new ParameterAccessor<int>(this, "CheckPlungerMode"); }
        }
    }
}
