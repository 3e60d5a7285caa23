namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

    /// <summary>
    ///     Represents the model object <code>DriveW</code>.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class DriveW : MachineObjectData, IDataPublisher, ICalibratableCouplingWithHallSensor, IPlunger, IAxis, ICalibratableCoupling, IComposite, IPalBusObject, IPalDrive, IPalDriveLinear
    {
        /// <summary>
        ///     The type name.
        /// </summary>
        public const string TypeName = "DriveWDescription";

        /// <summary>
        ///     Initializes a new instance of the <see cref="DriveW" /> class.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        internal DriveW(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Creates a modifyable copy of this instance.
        /// </summary>
        /// <returns>A modifyable copy of this instance</returns>
        public new DriveW CreateUpdateObject()
        {
            // The base copy is rewrapped as DriveW. Because the method hides rather than overrides
            // the base method, a call through a base reference returns the untyped copy.
            return base.CreateUpdateObject().ToModelObject<DriveW>();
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
                // attribute declared on DriveW.
                return ((typeof(DriveW)).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        ///     Device error status<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            // A new accessor is created on every read, keyed by the literal parameter name.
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
            // DeviceWriteMapId is passed through as an int without checks.
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        /// <summary>
        ///     Dynamic reduction factor [0..1]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            // The range 0..1 is stated only in the summary and is not enforced here.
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
            get { return new ParameterAccessor<double>(this, "AxisLength"); }
        }

        /// <summary>
        ///     Enable axis limit check<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<bool> CheckAxisLimit
        {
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
        ///     Default Homing Mode (0=legacy; 1=new with hall sensor)<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<int> DefaultHomingMode
        {
            // According to the summary, 0 selects legacy homing and 1 selects hall-sensor homing.
            // This class accepts any int value.
            get { return new ParameterAccessor<int>(this, "DefaultHomingMode"); }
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
            // Counts are in 0.1 um units, so 100 counts equal 10 um before this factor and the
            // gear ratio are applied.
            get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
        }

        /// <summary>
        ///     Conversion factor [um/s] of drive axis encoder counts (in units of 0.1 um, 1 count
        ///     equals 100 unit in device manager chart)<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> VelocityConversionFactor
        {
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
            // There is one read-only value for each spindle state, mounted and unmounted.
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
        ///     This parameter should not be used anymore<br />
        ///     Read-only parameter<br />
        /// </summary>
        [Obsolete("This parameter should not be used anymore", true)]
        public ParameterAccessor<double> ReferencePositionMounted
        {
            // The obsolete attribute is set with error true, so any use of this property fails to
            // compile. The accessor itself still maps to its key.
            get { return new ParameterAccessor<double>(this, "ReferencePositionMounted"); }
        }

        /// <summary>
        ///     This parameter should not be used anymore<br />
        ///     Read-only parameter<br />
        /// </summary>
        [Obsolete("This parameter should not be used anymore", true)]
        public ParameterAccessor<double> ReferencePositionUnmounted
        {
            // Any use of this property is a compile error, as for ReferencePositionMounted.
            get { return new ParameterAccessor<double>(this, "ReferencePositionUnmounted"); }
        }

        /// <summary>
        ///     Check if plunger is present?<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<bool> CheckPlunger
        {
            // CheckPlunger only stores the flag. How presence is tested is chosen by
            // CheckPlungerMode.
            get { return new ParameterAccessor<bool>(this, "CheckPlunger"); }
        }

        /// <summary>
        ///     This parameter defines the mode for checking plunger presence: 0-via syringe mounted
        ///     flag; 1-via barrier stop current<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<int> CheckPlungerMode
        {
            // According to the summary, 0 checks the syringe-mounted flag and 1 checks the barrier
            // stop current. No other value is rejected here.
            get { return new ParameterAccessor<int>(this, "CheckPlungerMode"); }
        }

        /// <summary>
        ///     Distance between hall sensor and mechanical center position of 'w' axis [um] with
        ///     syringe mounted<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> HallSensorRefDistMounted
        {
            // The mounted and unmounted hall sensor distances are separate writable values in um,
            // paired with the hall-sensor homing mode.
            get { return new ParameterAccessor<double>(this, "HallSensorRefDistMounted"); }
        }

        /// <summary>
        ///     Distance between hall sensor and mechanical center position of 'w' axis [um] with
        ///     syringe unmounted<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> HallSensorRefDistUnmounted
        {
            get { return new ParameterAccessor<double>(this, "HallSensorRefDistUnmounted"); }
        }

        /// <summary>
        ///     Drive current at which the axis first enters into the mechanical limit<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> ImpactForce
        {
            // The impact force, boost and boost time describe pushing into the mechanical limit.
            // No units are given in this class.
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
