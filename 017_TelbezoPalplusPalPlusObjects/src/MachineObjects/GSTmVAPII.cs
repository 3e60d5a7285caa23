/*
 * Wraps a machine-object record registered as GSTmVAPIIDescription as a typed model object
 * implementing IAgitator. Each parameter is exposed as a ParameterAccessor created on every get
 * from this instance and a literal key. The base class holds the data, CreateUpdateObject converts
 * the base update copy back to this type, and Metadata reads the registration attribute by
 * reflection. Its parameter set matches GSTmVAP's except that it has no VialTeachPointOffset and
 * no servo pulse-width parameters.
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
    /// The name string equals TypeName. Metadata reads this attribute, so it must stay on this
    /// class.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "GSTmVAPIIDescription")]
    public class GSTmVAPII : MachineObjectData, IAgitator
    {
        /// <summary>
        /// Constant embedded into referencing assemblies at compile time.
        /// </summary>
        public const string TypeName = "GSTmVAPIIDescription";

        /// <summary>
        /// Internal constructor that adds no state; the record goes straight to the base class.
        /// </summary>
        internal GSTmVAPII(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        #region Model Object Methods

        /// <summary>
        /// Hides rather than overrides the base method, so the typed result is returned only when
        /// called through GSTmVAPII.
        /// </summary>
        public new GSTmVAPII CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<GSTmVAPII>();
        }

        #endregion

        #region ModelObject Metadata

        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Repeats the reflection lookup on every read. It throws IndexOutOfRangeException
                // when the attribute is missing from this exact type.
                return typeof(GSTmVAPII).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }


        #endregion

        /// <summary>
        /// Integer error code and string error name are two independent keys.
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
        /// DeviceState and DeviceWriteMapId are integer parameters passed through without decoding.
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
        /// Double parameter; each get builds a new accessor rather than returning a stored value.
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "DynRedFactor");
            }
        }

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
        /// The five temperature doubles are independent, with no range check between minimum,
        /// maximum and setpoint.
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
        /// Calibration and sensor correction values are plain doubles; no correction is computed
        /// here.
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
        /// Gear ratio and the conversion factors are not validated, so zero or negative values pass
        /// through.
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
        /// The abbreviated key must be edited together with the property name to keep them
        /// identical.
        /// </summary>
        public ParameterAccessor<double> HomeSpd
        {
            get
            {
                return new ParameterAccessor<double>(this, "HomeSpd");
            }
        }

        /// <summary>
        /// Integer-coded belt state and double belt slip, both exposed without decoding.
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
        /// Positions 1 to 6 hold only vial-type references, with no configuration or reserved keys.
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
        /// Last position key. There is no indexer, so positions are reached only by name.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Pos6VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos6VialType");
            }
        }

        /// <summary>
        /// Boolean flag. Its key matches the one used by GSTmVAP.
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
