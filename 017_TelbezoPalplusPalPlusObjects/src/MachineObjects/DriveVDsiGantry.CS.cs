namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

    /// <summary>
    ///     Represents the model object <code>DriveVDsiGantry</code>.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, TypeName)]
    public class DriveVDsiGantry : MachineObjectData, IDataPublisher, IComposite, IAxis, IPalBusObject, IPalDrive, IPalDriveLinear
    {
        /// <summary>
        ///     The type name.
        /// </summary>
        public const string TypeName = "DriveVDsiGantryDescription";

        /// <summary>
        ///     Initializes a new instance of the <see cref="DriveVDsiGantry" /> class.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        internal DriveVDsiGantry(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        /// <summary>
        /// Creates a modifyable copy of this instance.
        /// </summary>
        /// <returns>A modifyable copy of this instance</returns>
        public new DriveVDsiGantry CreateUpdateObject()
        {
            // The base copy is rewrapped as DriveVDsiGantry. The method hides rather than
            // overrides the base method, so a call through a base reference returns the untyped
            // copy.
            return base.CreateUpdateObject().ToModelObject<DriveVDsiGantry>();
        }

        /// <summary>
        ///     Gets the model object metadata.
        /// </summary>
        /// <value>The model object metadata.</value>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Reflection runs on every read. The [0] index assumes the ModelObject attribute
                // declared on this class is present.
                return ((typeof(DriveVDsiGantry)).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0] as
                       ModelObjectAttribute;
            }
        }

        /// <summary>
        ///     Device error status<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            // The accessor is created anew on each read. The key string must match the stored
            // parameter name exactly.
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
            // DeviceWriteMapId is passed through as an int with no checks in this class.
            get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
        }

        /// <summary>
        ///     Dynamic reduction factor [0..1]<br />
        ///     Read-write parameter<br />
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            // The range 0..1 appears only in the summary. This class does not enforce it.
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
            // PositionErrorLimit is a stored double whose unit is not stated here.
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
            // CheckAxisLimit is only a stored flag and has no effect inside this class.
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
            // Counts are in 0.1 um units, so 100 counts equal 10 um before this factor is applied.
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
            // IdxToEdgeTol is a tolerance in um.
            get { return new ParameterAccessor<double>(this, "IdxToEdgeTol"); }
        }

        /// <summary>
        ///     Upper axis limit in um<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<double> UpperAxisLimit
        {
            // UpperAxisLimit and LowerAxisLimit are read-only reports that sit alongside the
            // writable AxisLength.
            get { return new ParameterAccessor<double>(this, "UpperAxisLimit"); }
        }

        /// <summary>
        ///     Lower axis limit in um<br />
        ///     Read-only parameter<br />
        /// </summary>
        public ParameterAccessor<double> LowerAxisLimit
        {
            // This class has no mounted/unmounted encoder positions and no impact parameters,
            // unlike DriveV and DriveVGantry.
            get { return new ParameterAccessor<double>(this, "LowerAxisLimit"); }
        }
    }
}
