/*
 * Gives typed access to a linear drive machine object by wrapping a MachineObjectData, tagged as a
 * machine object under TypeName and declaring axis, data publisher, bus and linear drive
 * interfaces. Besides the device status, homing, gear and motion limit parameters it shares with
 * the rotative drives in this folder, it adds axis length, upper and lower axis limits, a limit
 * check flag, an encoder index position and collision retreat values. The internal constructor
 * wraps an existing data object, CreateUpdateObject converts the base update object to this class,
 * and each parameter goes through a new ParameterAccessor on every get.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;

    /// <summary>
    /// The Metadata property reads this attribute back by reflection, so it must remain on the
    /// class.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class DeCapperBracketDrive : MachineObjectData, IAxis,  IDataPublisher,  IPalBusObject,  IPalDrive,  IPalDriveLinear
    {
        /// <summary>
        /// Constant given to the attribute, making it the type name this class is tagged with.
        /// </summary>
        public const string TypeName = "DeCapperBracketDriveDescription";

        /// <summary>
        /// Internal, so only this assembly can wrap a data object as this drive; the argument goes
        /// straight to the base constructor.
        /// </summary>
        internal DeCapperBracketDrive(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Hides the base method; calls on this type get the base update object converted by
        /// ToModelObject, while calls through a base reference do not.
        /// </summary>
        public new DeCapperBracketDrive CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<DeCapperBracketDrive>();
        }

        private static ModelObjectAttribute Metadata
        {
            // Takes element 0 of the non-inherited ModelObjectAttribute array on this class; an
            // empty array would throw.
            get { return ((ModelObjectAttribute)(typeof(DeCapperBracketDrive).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
        }

        /// <summary>
        /// Each property creates a new accessor per get, identified to it by the literal string
        /// rather than the property name.
        /// </summary>
        public ParameterAccessor<System.Int32> DeviceError
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceError"); }

        }
        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }

        }
        public ParameterAccessor<System.Int32> DeviceState
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceState"); }

        }
        public ParameterAccessor<System.Int32> DeviceWriteMapId
        {
            get { return new ParameterAccessor<System.Int32>(this, "DeviceWriteMapId"); }

        }
        /// <summary>
        /// Kept under its own name as a Double; this class does not apply it to the velocity or
        /// acceleration limits.
        /// </summary>
        public ParameterAccessor<System.Double> DynRedFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "DynRedFactor"); }

        }
        public ParameterAccessor<System.Boolean> IsCalibrated
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsCalibrated"); }

        }
        public ParameterAccessor<System.Boolean> IsHomed
        {
            get { return new ParameterAccessor<System.Boolean>(this, "IsHomed"); }

        }
        public ParameterAccessor<System.Double> ActualPosition
        {
            get { return new ParameterAccessor<System.Double>(this, "ActualPosition"); }

        }
        /// <summary>
        /// PositionErrorLimit is a Double accessor kept separate from the axis limits further down.
        /// </summary>
        public ParameterAccessor<System.Double> PositionErrorLimit
        {
            get { return new ParameterAccessor<System.Double>(this, "PositionErrorLimit"); }

        }
        public ParameterAccessor<System.Double> ReferencePosition
        {
            get { return new ParameterAccessor<System.Double>(this, "ReferencePosition"); }

        }
        /// <summary>
        /// ReferencePosition and EncoderIndexPosition are separate Double accessors with their own
        /// names.
        /// </summary>
        public ParameterAccessor<System.Double> EncoderIndexPosition
        {
            get { return new ParameterAccessor<System.Double>(this, "EncoderIndexPosition"); }

        }
        /// <summary>
        /// CollRetrDist and CollRetrVel are paired Double accessors; this class reads or writes
        /// each on its own.
        /// </summary>
        public ParameterAccessor<System.Double> CollRetrDist
        {
            get { return new ParameterAccessor<System.Double>(this, "CollRetrDist"); }

        }
        public ParameterAccessor<System.Double> CollRetrVel
        {
            get { return new ParameterAccessor<System.Double>(this, "CollRetrVel"); }

        }
        /// <summary>
        /// AxisLength, UpperAxisLimit and LowerAxisLimit are independent Double accessors, and
        /// CheckAxisLimit is only a stored Boolean; no limit check runs in this class.
        /// </summary>
        public ParameterAccessor<System.Double> AxisLength
        {
            get { return new ParameterAccessor<System.Double>(this, "AxisLength"); }

        }
        public ParameterAccessor<System.Boolean> CheckAxisLimit
        {
            get { return new ParameterAccessor<System.Boolean>(this, "CheckAxisLimit"); }

        }
        public ParameterAccessor<System.Double> VelocityMax
        {
            get { return new ParameterAccessor<System.Double>(this, "VelocityMax"); }

        }
        public ParameterAccessor<System.Double> AccelerationMax
        {
            get { return new ParameterAccessor<System.Double>(this, "AccelerationMax"); }

        }
        public ParameterAccessor<System.Double> DecelerationMax
        {
            get { return new ParameterAccessor<System.Double>(this, "DecelerationMax"); }

        }
        public ParameterAccessor<System.Double> JerkMax
        {
            get { return new ParameterAccessor<System.Double>(this, "JerkMax"); }

        }
        /// <summary>
        /// HomeDetCurr and HomeSpd are Double accessors; the class itself performs no homing.
        /// </summary>
        public ParameterAccessor<System.Double> HomeDetCurr
        {
            get { return new ParameterAccessor<System.Double>(this, "HomeDetCurr"); }

        }
        public ParameterAccessor<System.Double> HomeSpd
        {
            get { return new ParameterAccessor<System.Double>(this, "HomeSpd"); }

        }
        public ParameterAccessor<System.Double> GearTransmissionRatio
        {
            get { return new ParameterAccessor<System.Double>(this, "GearTransmissionRatio"); }

        }
        /// <summary>
        /// The conversion factors are exposed as Double accessors only; this class converts nothing
        /// itself.
        /// </summary>
        public ParameterAccessor<System.Double> LengthConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "LengthConversionFactor"); }

        }
        public ParameterAccessor<System.Double> VelocityConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "VelocityConversionFactor"); }

        }
        public ParameterAccessor<System.Double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "AccelerationConversionFactor"); }

        }
        public ParameterAccessor<System.Double> JerkConversionFactor
        {
            get { return new ParameterAccessor<System.Double>(this, "JerkConversionFactor"); }

        }
        /// <summary>
        /// IdxToEdgeTol is a Double accessor under that literal name.
        /// </summary>
        public ParameterAccessor<System.Double> IdxToEdgeTol
        {
            get { return new ParameterAccessor<System.Double>(this, "IdxToEdgeTol"); }

        }
        /// <summary>
        /// Upper and lower limits are separate accessors; nothing here requires the upper value to
        /// exceed the lower.
        /// </summary>
        public ParameterAccessor<System.Double> UpperAxisLimit
        {
            get { return new ParameterAccessor<System.Double>(this, "UpperAxisLimit"); }

        }
        public ParameterAccessor<System.Double> LowerAxisLimit
        {
            get { return new ParameterAccessor<System.Double>(this, "LowerAxisLimit"); }

        }
    }
}
