namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

    /// <summary>
    ///     Represents the model object <code>DriveVGantry</code>.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class DriveVGantry : MachineObjectData, IDataPublisher, ICalibratableCoupling, IComposite, IAxis, IPalBusObject, IPalDrive, IPalDriveLinear
    {
        /// <summary>
        ///     The type name.
        /// </summary>
        public const string TypeName = "DriveVGantryDescription";

        /// <summary>
        ///     Initializes a new instance of the <see cref="DriveVGantry" /> class.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        internal DriveVGantry(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Creates a modifyable copy of this instance.
        /// </summary>
        /// <returns>A modifyable copy of this instance</returns>
        public new DriveVGantry CreateUpdateObject()
        {
            // The base copy is rewrapped as DriveVGantry. Because the method hides rather than
            // overrides the base method, the static type at the call site picks the result.
            return base.CreateUpdateObject().ToModelObject<DriveVGantry>();
        }

        /// <summary>
        ///     Gets the model object metadata.
        /// </summary>
        /// <value>The model object metadata.</value>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on every read. The [0] index relies on the ModelObject attribute
                // declared above being present.
                return ((typeof(DriveVGantry)).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        ///     Device error status<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            // Each read creates a new accessor keyed by the literal parameter name. The read-only
            // status comes from the parameter system, not from this class.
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
            // DeviceWriteMapId is forwarded as an int with no validation here.
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        /// <summary>
        ///     Dynamic reduction factor [0..1]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            // Only the summary states the range 0..1; nothing here clamps the value.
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
            // AxisLength is in um. The read-only UpperAxisLimit and LowerAxisLimit are separate
            // parameters.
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
            // The summary's unit is newtons, although the key name suggests a current.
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
            // Counts are in 0.1 um units, so 250 counts correspond to 25 um before scaling.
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
            // There are two read-only values, one for each spindle state, mounted and unmounted.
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
            // The impact force, boost and boost time describe the push into the mechanical limit.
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
