using System.Xml.Serialization;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    // This file has been generated based on the file DriveXGantryDescription.desc.xsd.
    // It contains wrappers/accessor for the 
    //     DriveXGantry(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject)

    [ModelObject(ModelObjectType.MachineObject, DriveXGantry.TypeName)]
    public class DriveXGantry : MachineObjectData,
        IAxis, IPalDrive, IPalDriveLinear
    {
        /// <summary>
        /// This description name maps the framework's data to this wrapper and must match it.
        /// </summary>
        public const string TypeName = "DriveXGantryDescription";

        /// <summary>
        /// Internal constructor that wraps an existing data object for parameter access.
        /// </summary>
        internal DriveXGantry(MachineObjectData dataObject) : base(dataObject)
        {
        }

        /// <summary>
        /// Hides the base method to return the typed wrapper. A base-typed call returns the untyped
        /// data.
        /// </summary>
        public new DriveXGantry CreateUpdateObject()
        {
            // Re-wraps the update object created by the base as DriveXGantry.
            return base.CreateUpdateObject().ToModelObject<DriveXGantry>();
        }

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 relies on the one ModelObject attribute on this class. If it is missing
                // the indexer throws.
                return typeof (DriveXGantry).GetCustomAttributes(typeof (ModelObjectAttribute), false)[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        /// This parameter signalizes an error of the peripheral device.
        /// </summary>

        public ParameterAccessor<int> DeviceError
        {
            // A new accessor is built on each get, selected by the string literal, which must
            // match the stored name.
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
            // The documented range is 0.01 to 1.0, and it is not enforced here.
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
            // When true, a target outside the axis limits makes the command fail.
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
            // This is a generic-to-drive length factor. For example, 3.0 turns 5 generic units
            // into 15.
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
            // Per mil of belt length. For example, 800 on a 1000 length gives 800.
            get { return new ParameterAccessor<double>(this, "UpperAxisLimit"); }
        }

        /// <summary>
        /// Rail Length
        /// </summary>

        public ParameterAccessor<double> RailLength
        {
            // This is a separate parameter from AxisLength, stored under its own name.
            get { return new ParameterAccessor<double>(this, "RailLength"); }
        }

        /// <summary>
        /// Negative refererence per mil of belt length
        /// </summary>

        public ParameterAccessor<double> LowerAxisLimit
        {
            // Per mil of belt length. For example, 20 on a 1000 length gives 20.
            get { return new ParameterAccessor<double>(this, "LowerAxisLimit"); }
        }
    }
}
