/*
 * Wraps a machine-object record registered as GSTmVAPDescription as a typed model object
 * implementing IAgitator. Each parameter is exposed as a ParameterAccessor built on every get from
 * this instance and a literal key. The base class holds the data, CreateUpdateObject converts the
 * base update copy back to this type, and Metadata reads the registration attribute by reflection.
 * Its six positions carry only vial-type references. It adds a vector teach-point offset, two
 * servo pulse-width doubles and a find-cavity flag.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    using System;
    using System.Xml.Serialization;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.Base.Mathematics;
    using Telbezo.Palplus.PalPlusApi;
    using Telbezo.Palplus.PalPlusObjects;

	
    /// <summary>
    /// The name string equals TypeName. Metadata depends on this attribute being declared on
    /// GSTmVAP itself.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "GSTmVAPDescription")]
    public class GSTmVAP : MachineObjectData, IAgitator
    {
        /// <summary>
        /// Compile-time constant, so referencing assemblies embed the value at build time.
        /// </summary>
        public const string TypeName = "GSTmVAPDescription";

        /// <summary>
        /// Internal, so only this assembly can wrap a record in this type. All state is handed to
        /// the base class.
        /// </summary>
        internal GSTmVAP(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        #region Model Object Methods

        /// <summary>
        /// Declared with new, so calls through a MachineObjectData reference skip the conversion to
        /// GSTmVAP.
        /// </summary>
        public new GSTmVAP CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<GSTmVAP>();
        }

        #endregion

        #region ModelObject Metadata

        /// <summary>
        /// Private static property that repeats the reflection lookup on every read.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Index 0 throws IndexOutOfRangeException if the attribute is absent, since
                // inherited attributes are not searched.
                return typeof(GSTmVAP).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }


        #endregion

        /// <summary>
        /// Device error code and error name are separate integer and string keys, read
        /// independently.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceError");
            }
        }

        public ParameterAccessor<string> DeviceErrorName
        {
            get
            {
                return new ParameterAccessor<string>(this, "DeviceErrorName");
            }
        }

        /// <summary>
        /// DeviceState and DeviceWriteMapId are integer parameters exposed without decoding.
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceState");
            }
        }

        public ParameterAccessor<int> DeviceWriteMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceWriteMapId");
            }
        }

        /// <summary>
        /// Double parameter. Each get builds a new accessor, so no value is cached in this class.
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "DynRedFactor");
            }
        }

        /// <summary>
        /// Boolean parameter that no member of this class sets or derives.
        /// </summary>
        public ParameterAccessor<bool> IsHomed
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsHomed");
            }
        }

        public ParameterAccessor<double> ActualPosition
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActualPosition");
            }
        }

        /// <summary>
        /// The five temperature parameters are independent doubles. No ordering between minimum,
        /// maximum and setpoint is enforced here.
        /// </summary>
        public ParameterAccessor<double> MaxTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "MaxTemperature");
            }
        }

        public ParameterAccessor<double> MinTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "MinTemperature");
            }
        }

        public ParameterAccessor<double> StandbyTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "StandbyTemperature");
            }
        }

        public ParameterAccessor<double> TemperatureSetpoint
        {
            get
            {
                return new ParameterAccessor<double>(this, "TemperatureSetpoint");
            }
        }

        public ParameterAccessor<double> ActualTemperature
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActualTemperature");
            }
        }

        public ParameterAccessor<int> MaxIndex
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaxIndex");
            }
        }

        /// <summary>
        /// Calibration temperatures, sensor offset and sensor gain are plain doubles with no
        /// arithmetic applied here.
        /// </summary>
        public ParameterAccessor<double> CalibrationTemperature1
        {
            get
            {
                return new ParameterAccessor<double>(this, "CalibrationTemperature1");
            }
        }

        public ParameterAccessor<double> CalibrationTemperature2
        {
            get
            {
                return new ParameterAccessor<double>(this, "CalibrationTemperature2");
            }
        }

        public ParameterAccessor<double> TemperatureSensorOffset
        {
            get
            {
                return new ParameterAccessor<double>(this, "TemperatureSensorOffset");
            }
        }

        public ParameterAccessor<double> TemperatureSensorGain
        {
            get
            {
                return new ParameterAccessor<double>(this, "TemperatureSensorGain");
            }
        }

        public ParameterAccessor<bool> StandbyTempControl
        {
            get
            {
                return new ParameterAccessor<bool>(this, "StandbyTempControl");
            }
        }

        /// <summary>
        /// Gear ratio and the three conversion factors are exposed unvalidated, so a zero value
        /// passes through.
        /// </summary>
        public ParameterAccessor<double> GearTransmissionRatio
        {
            get
            {
                return new ParameterAccessor<double>(this, "GearTransmissionRatio");
            }
        }

        public ParameterAccessor<double> LengthConversionFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "LengthConversionFactor");
            }
        }

        public ParameterAccessor<double> VelocityConversionFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "VelocityConversionFactor");
            }
        }

        public ParameterAccessor<double> AccelerationConversionFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "AccelerationConversionFactor");
            }
        }

        /// <summary>
        /// The key keeps the abbreviated property name; a rename has to edit both the name and the
        /// key.
        /// </summary>
        public ParameterAccessor<double> HomeSpd
        {
            get
            {
                return new ParameterAccessor<double>(this, "HomeSpd");
            }
        }

        /// <summary>
        /// Belt state is an integer code and belt slip a double, both passed through as-is.
        /// </summary>
        public ParameterAccessor<int> BeltState
        {
            get
            {
                return new ParameterAccessor<int>(this, "BeltState");
            }
        }

        public ParameterAccessor<double> ActualBeltSlip
        {
            get
            {
                return new ParameterAccessor<double>(this, "ActualBeltSlip");
            }
        }

        /// <summary>
        /// Positions 1 to 6 each have only a vial-type key. PosNConfig and PosNReserved keys are
        /// not declared here, so code that needs them cannot reach them through this type.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Pos1VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos1VialType");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos2VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos2VialType");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos3VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos3VialType");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos4VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos4VialType");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos5VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos5VialType");
            }
        }

        /// <summary>
        /// Highest numbered position. With no indexer, positions are reached by property name only.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Pos6VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos6VialType");
            }
        }

        /// <summary>
        /// Vector-typed parameter, the only one here that is neither a scalar nor a reference. Its
        /// component layout comes from Vector.
        /// </summary>
        public ParameterAccessor<Vector> VialTeachPointOffset
        {
            get
            {
                return new ParameterAccessor<Vector>(this, "VialTeachPointOffset");
            }
        }

        /// <summary>
        /// The locked and unlocked pulse widths are two separate doubles. This class does not
        /// compare one against the other.
        /// </summary>
        public ParameterAccessor<double> ServoDrivePulseWidthLocked
        {
            get
            {
                return new ParameterAccessor<double>(this, "ServoDrivePulseWidthLocked");
            }
        }

        public ParameterAccessor<double> ServoDrivePulseWidthUnlocked
        {
            get
            {
                return new ParameterAccessor<double>(this, "ServoDrivePulseWidthUnlocked");
            }
        }

        /// <summary>
        /// Boolean flag that is also declared on GSTmVAPII but not on GSTCooledAgitator.
        /// </summary>
        public ParameterAccessor<bool> IsFindCavityAllowed
        {
            get
            {
                return new ParameterAccessor<bool>(this, "IsFindCavityAllowed");
            }
        }
    }
}
