using System;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    // This file has been generated based on the file DriveWGantryDescription.desc.xsd.
    // It contains wrappers/accessor for the 
    //     DriveWGantry(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject)

    [ModelObject(ModelObjectType.MachineObject, DriveWGantry.TypeName)]
    public class DriveWGantry : MachineObjectData,
        IAxis, ICalibratableCouplingWithHallSensor
    {
        /// <summary>
        /// The model framework looks this type up by this description name through the ModelObject
        /// attribute above. It must match the description the parameters come from, or no data
        /// object maps to this wrapper.
        /// </summary>
        public const string TypeName = "DriveWGantryDescription";

        /// <summary>
        /// Internal, so client code cannot wrap an arbitrary data object. Instances come from
        /// inside this assembly, such as the typed conversion in CreateUpdateObject. Wrapping
        /// copies no parameter values here; every accessor reads through this object.
        /// </summary>
        internal DriveWGantry(MachineObjectData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Hides the base method with 'new' so callers get a DriveWGantry instead of a bare
        /// MachineObjectData. Calls made through a base-typed reference still reach the base
        /// version and get the untyped result.
        /// </summary>
        public new DriveWGantry CreateUpdateObject()
        {
            // The base creates the update object and ToModelObject re-wraps it as this type.
            // Changes made through the returned accessors go to that update object, not to this
            // instance.
            return base.CreateUpdateObject().ToModelObject<DriveWGantry>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 assumes this class carries exactly one ModelObject attribute, which the
                // declaration above provides. With no such attribute the indexer throws; with a
                // different attribute type the 'as' cast yields null.
                return typeof (DriveWGantry).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        /// This parameter signalizes an error of the peripheral device.
        /// </summary>

        public ParameterAccessor<int> DeviceError
        {
            // Each get builds a new accessor bound to this object and a parameter name. The
            // string, not the property name, selects the parameter. Renaming the property keeps
            // the binding, but changing the string breaks it silently at compile time.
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
            // The documented range is 0.01 to 1.0; this accessor applies no clamp. For example, a
            // value of 0.5 stays 0.5 even though it is inside the range, and a value of 2.0 is not
            // rejected here.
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
            // The summary mentions the plunger, but this flag is read through the same per-name
            // lookup as every other parameter on this axis.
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
            // Only this general index position is shown here. The two EncoderIndexPosition
            // variants below hold the mounted and unmounted probe cases as separate parameters.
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
            // When true, a target outside the range between LowerAxisLimit and UpperAxisLimit
            // makes the command fail. When false, no such check is described.
            get { return new ParameterAccessor<bool>(this, "CheckAxisLimit"); }
        }

        /// <summary>
        /// Maximum velocity, must be lower than ENC limit [metric/s]
        /// </summary>

        public ParameterAccessor<double> VelocityMax
        {
            // The type argument must match the stored parameter type. Declaring double for an
            // integer parameter would make reads and writes disagree with the stored data.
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
            // This is an integer mode selector. The meaning of each value is not given here.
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
            // This factor converts a length in generic units into drive units. For example, a
            // factor of 2.0 turns 10 generic units into 20 drive units. The velocity, acceleration
            // and jerk factors below apply the same kind of scaling to their units.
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
            // This is an absolute distance in metric units, not a per mil value like the axis
            // limits.
            get { return new ParameterAccessor<double>(this, "IdxToEdgeTol"); }
        }

        /// <summary>
        /// Positive refererence per mil of belt length
        /// </summary>

        public ParameterAccessor<double> UpperAxisLimit
        {
            // This limit is expressed per mil of belt length. For example, 950 on an 800 length
            // gives 950 / 1000 × 800 = 760. It also bounds the CheckAxisLimit test.
            get { return new ParameterAccessor<double>(this, "UpperAxisLimit"); }
        }

        /// <summary>
        /// Negative refererence per mil of belt length
        /// </summary>

        public ParameterAccessor<double> LowerAxisLimit
        {
            // Per mil of belt length, like UpperAxisLimit. For example, 50 on an 800 length gives
            // 40.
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
            // Used when the probe is mounted; the unmounted case has its own parameter. Both need
            // setting, because which one applies depends on the mount state.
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
            // Obsolete with error set to true, so any code that uses this property fails to
            // compile. The accessor body is still kept, and it still names the stored parameter.
            get { return new ParameterAccessor<double>(this, "ReferencePositionMounted"); }
        }

        /// <summary>
        /// Reference position measured in metric unit if probe is not mounted.
        /// </summary>

        [Obsolete("This parameter should not be used anymore", true)]
        public ParameterAccessor<double> ReferencePositionUnmounted
        {
            // Obsolete with error set to true, so any code that uses this property fails to
            // compile.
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
            // This flag is a bool, while the summary describes 1 and 0. True corresponds to
            // checking enabled. The check only works together with a suitable CheckPlungerMode
            // value.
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
            // Only the values 0 to 3 are documented. This accessor does not reject other integers.
            get { return new ParameterAccessor<int>(this, "CheckPlungerMode"); }
        }

        /// <summary>
        /// The distance between the hallsensor and the index position of the axis
		/// if the plunger is mounted
        /// </summary>

        public ParameterAccessor<double> HallSensorRefDistMounted
        {
            // Mounted and unmounted plunger distances are separate parameters and are calibrated
            // independently.
            get { return new ParameterAccessor<double>(this, "HallSensorRefDistMounted"); }
        }

        /// <summary>
        /// The distance between the hallsensor and the index position of the axis
		/// if the plunger is unmounted
        /// </summary>

        public ParameterAccessor<double> HallSensorRefDistUnmounted
        {
            get { return new ParameterAccessor<double>(this, "HallSensorRefDistUnmounted"); }
        }

        /// <summary>
        /// Force [N] that is expected when collar is pushed metric to colar trigger position ( with boost)
        /// </summary>
        public ParameterAccessor<double> ImpactForce
        {
            // This force is paired with ImpactBoost and ImpactBoostTime, which apply the boost for
            // a duration in milliseconds.
            get { return new ParameterAccessor<double>(this, "ImpactForce"); }
        }

        /// <summary>
        /// Force boost for overcoming blockage; [metric/s]
        /// </summary>
        public ParameterAccessor<double> ImpactBoost
        {
            get { return new ParameterAccessor<double>(this, "ImpactBoost"); }
        }

        /// <summary>
        /// Time for keeping the boost force.; [ms]
        /// </summary>
        public ParameterAccessor<double> ImpactBoostTime
        {
            // The unit is milliseconds, unlike the per-second units used elsewhere. For example,
            // 200 means 0.2 s.
            get { return new ParameterAccessor<double>(this, "ImpactBoostTime"); }
        }
    }
}
