namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

    /// <summary>
    ///     Represents the model object <code>DriveV</code>.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class DriveV : MachineObjectData, IDataPublisher, ICalibratableCoupling, IComposite, IAxis, IPalBusObject, IPalDrive, IPalDriveLinear
    {
        /// <summary>
        ///     The type name.
        /// </summary>
        public const string TypeName = "DriveVDescription";

        /// <summary>
        ///     Initializes a new instance of the <see cref="DriveV" /> class.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        internal DriveV(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Creates a modifyable copy of this instance.
        /// </summary>
        /// <returns>A modifyable copy of this instance</returns>
        public new DriveV CreateUpdateObject()
        {
            // The base copy is rewrapped as DriveV. Because the method hides rather than overrides
            // the base method, the static type at the call site decides which copy is returned.
            return base.CreateUpdateObject().ToModelObject<DriveV>();
        }

        /// <summary>
        ///     Gets the model object metadata.
        /// </summary>
        /// <value>The model object metadata.</value>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on every read. The [0] index depends on the ModelObject
                // attribute on DriveV being present; without it an exception is thrown.
                return ((typeof(DriveV)).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        ///     Device error status<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            // The accessor is created fresh on each read and keyed by the literal "DeviceError".
            // The summary marks this parameter read-only, and that is enforced outside this class.
            get { return new ParameterAccessor<int>(this, "DeviceError"); }
        }

        /// <summary>
        ///     Device error name<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<string> DeviceErrorName
        {
            get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
        }

        /// <summary>
        ///     Device state<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get { return new ParameterAccessor<int>(this, "DeviceState"); }
        }

        /// <summary>
        ///     The identifier of the memory area to write into.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<int> DeviceWriteMapId
        {
            // DeviceWriteMapId selects the memory area that writes go to. The int value is passed
            // through here without validation.
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        /// <summary>
        ///     Dynamic reduction factor [0..1]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            // Only the summary documents the range 0..1. Nothing in this class clamps the value,
            // so for example 0.5 is stored as given.
            get { return new ParameterAccessor<double>(this, "DynRedFactor"); }
        }

        /// <summary>
        ///     Is drive calibrated?<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<bool> IsCalibrated
        {
            get { return new ParameterAccessor<bool>(this, "IsCalibrated"); }
        }

        /// <summary>
        ///     Is drive homed?<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<bool> IsHomed
        {
            get { return new ParameterAccessor<bool>(this, "IsHomed"); }
        }

        /// <summary>
        ///     Actual position in um<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<double> ActualPosition
        {
            // Positions and limits in this class are in micrometres; for example, 1000 um is 1 mm.
            get { return new ParameterAccessor<double>(this, "ActualPosition"); }
        }

        /// <summary>
        ///     Position error limit<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> PositionErrorLimit
        {
            get { return new ParameterAccessor<double>(this, "PositionErrorLimit"); }
        }

        /// <summary>
        ///     Distance between reference button and mechanical zero position of tool axis [um]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> ReferencePosition
        {
            get { return new ParameterAccessor<double>(this, "ReferencePosition"); }
        }

        /// <summary>
        ///     Distance between encoder index and mechanical zero position of tool axis [um]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> EncoderIndexPosition
        {
            get { return new ParameterAccessor<double>(this, "EncoderIndexPosition"); }
        }

        /// <summary>
        ///     Collision retraction distance.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> CollRetrDist
        {
            get { return new ParameterAccessor<double>(this, "CollRetrDist"); }
        }

        /// <summary>
        ///     Collision retraction velocity.<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> CollRetrVel
        {
            get { return new ParameterAccessor<double>(this, "CollRetrVel"); }
        }

        /// <summary>
        ///     Axis length [um]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> AxisLength
        {
            // AxisLength is in um. It is a read-write setting, distinct from the read-only
            // UpperAxisLimit and LowerAxisLimit reported further down.
            get { return new ParameterAccessor<double>(this, "AxisLength"); }
        }

        /// <summary>
        ///     Enable axis limit check<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<bool> CheckAxisLimit
        {
            // CheckAxisLimit is only a flag stored with the drive. This class does not compare
            // positions against the limits itself.
            get { return new ParameterAccessor<bool>(this, "CheckAxisLimit"); }
        }

        /// <summary>
        ///     Maximum velocity [um/s]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> VelocityMax
        {
            get { return new ParameterAccessor<double>(this, "VelocityMax"); }
        }

        /// <summary>
        ///     Maximum acceleration [um/s2]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> AccelerationMax
        {
            // Acceleration uses um/s2 and jerk uses um/s3, matching the micrometre base unit of
            // velocity.
            get { return new ParameterAccessor<double>(this, "AccelerationMax"); }
        }

        /// <summary>
        ///     Maximum decelertation [um/s2]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> DecelerationMax
        {
            get { return new ParameterAccessor<double>(this, "DecelerationMax"); }
        }

        /// <summary>
        ///     Maximum jerk [um/s3]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> JerkMax
        {
            get { return new ParameterAccessor<double>(this, "JerkMax"); }
        }

        /// <summary>
        ///     Detection force during calibration [N]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> HomeDetCurr
        {
            // The summary gives a force in newtons even though the key name suggests a current.
            // The unit comes only from the summary.
            get { return new ParameterAccessor<double>(this, "HomeDetCurr"); }
        }

        /// <summary>
        ///     Calibration velocity [um/s]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> HomeSpd
        {
            get { return new ParameterAccessor<double>(this, "HomeSpd"); }
        }

        /// <summary>
        ///     Transmission ratio of gear connected to drive axis encoder and tool axis<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> GearTransmissionRatio
        {
            get { return new ParameterAccessor<double>(this, "GearTransmissionRatio"); }
        }

        /// <summary>
        ///     Conversion factor [um] of drive axis encoder counts (in units of 0.1 um, 1 count
        ///     equals 100 unit in device manager chart)<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> LengthConversionFactor
        {
            // Encoder counts are in units of 0.1 um, so 100 counts correspond to 10 um before this
            // factor and the gear ratio are applied.
            get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
        }

        /// <summary>
        ///     Conversion factor [um/s] of drive axis encoder counts (in units of 0.1 um, 1 count
        ///     equals 100 unit in device manager chart)<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> VelocityConversionFactor
        {
            // The velocity, acceleration and jerk factors share the same count basis as the length
            // factor, in um/s, um/s^2 and um/s^3.
            get { return new ParameterAccessor<double>(this, "VelocityConversionFactor"); }
        }

        /// <summary>
        ///     Conversion factor [um/s^2] of drive axis encoder counts (in units of 0.1 um, 1 count
        ///     equals 100 unit in device manager chart)<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> AccelerationConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); }
        }

        /// <summary>
        ///     Conversion factor [um/s^3] of drive axis encoder counts (in units of 0.1 um, 1 count
        ///     equals 100 unit in device manager chart)<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> JerkConversionFactor
        {
            get { return new ParameterAccessor<double>(this, "JerkConversionFactor"); }
        }

        /// <summary>
        ///     Index to edge tolerance [um]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> IdxToEdgeTol
        {
            get { return new ParameterAccessor<double>(this, "IdxToEdgeTol"); }
        }

        /// <summary>
        ///     Upper axis limit in um<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<double> UpperAxisLimit
        {
            get { return new ParameterAccessor<double>(this, "UpperAxisLimit"); }
        }

        /// <summary>
        ///     Lower axis limit in um<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<double> LowerAxisLimit
        {
            get { return new ParameterAccessor<double>(this, "LowerAxisLimit"); }
        }

        /// <summary>
        ///     Distance between encoder index and mechanical zero position of 'w' axis [um] with
        ///     spindle mounted<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<double> EncoderIndexPositionMounted
        {
            // The mounted and unmounted values are separate read-only parameters, one for each
            // spindle state, rather than a single value.
            get { return new ParameterAccessor<double>(this, "EncoderIndexPositionMounted"); }
        }

        /// <summary>
        ///     Distance between encoder index and mechanical zero position of 'w' axis [um] with
        ///     spindle unmounted<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<double> EncoderIndexPositionUnmounted
        {
            get { return new ParameterAccessor<double>(this, "EncoderIndexPositionUnmounted"); }
        }

        /// <summary>
        ///     Drive current at which the axis first enters into the mechanical limit<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> ImpactForce
        {
            // ImpactForce, ImpactBoost and ImpactBoostTime together describe driving into the
            // mechanical limit. Their units are not given here.
            get { return new ParameterAccessor<double>(this, "ImpactForce"); }
        }

        /// <summary>
        ///     Drive boost current which pushes the axis into the barrier<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> ImpactBoost
        {
            get { return new ParameterAccessor<double>(this, "ImpactBoost"); }
        }

        /// <summary>
        ///     Drive boost current to be applied for the given time<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> ImpactBoostTime
        {
            get { return new ParameterAccessor<double>(this, "ImpactBoostTime"); }
        }
    }
}
