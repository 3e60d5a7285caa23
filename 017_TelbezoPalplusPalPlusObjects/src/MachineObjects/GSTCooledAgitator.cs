/*
 * Wraps a machine-object data record as a typed model object registered under the
 * GSTCooledAgitatorDescription name and implementing IAgitator. The class keeps no fields of its
 * own: the constructor hands the record to MachineObjectData. Every property getter builds a new
 * ParameterAccessor from this instance and a literal parameter-name string, so parameter values
 * are reached through the accessor and the base data rather than through state held here.
 * CreateUpdateObject asks the base class for an update copy and converts it back to this type. The
 * six numbered positions each pair a configuration string, a vial-type reference and a reserved
 * flag.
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
    /// The attribute marks this as a machine object and carries the same name string as TypeName.
    /// Metadata reads it back by reflection, so removing or moving it makes that lookup fail.
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, "GSTCooledAgitatorDescription")]
    public class GSTCooledAgitator : MachineObjectData, IAgitator
    {
        /// <summary>
        /// Public copy of the registration name. It is a compile-time constant, so other assemblies
        /// that use it embed the value and must be rebuilt to see a change.
        /// </summary>
        public const string TypeName = "GSTCooledAgitatorDescription";

        /// <summary>
        /// Only code in the same assembly can construct this wrapper. It adds no state and passes
        /// the given record to the base constructor, so how the record is held is decided by
        /// MachineObjectData.
        /// </summary>
        internal GSTCooledAgitator(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

        #region Model Object Methods

        /// <summary>
        /// Hides the base method with new rather than overriding it. A caller holding this object
        /// through a MachineObjectData reference runs the base version and gets an untyped result;
        /// only a caller using this type gets a GSTCooledAgitator.
        /// </summary>
        public new GSTCooledAgitator CreateUpdateObject()
        {
            return base.CreateUpdateObject().ToModelObject<GSTCooledAgitator>();
        }

        #endregion

        #region ModelObject Metadata

        /// <summary>
        /// Private and static, so only this class can use it, and each read repeats the reflection
        /// lookup because nothing is cached.
        /// </summary>
        private static ModelObjectAttribute Metadata
        {
            get
            {
                // Inherited attributes are excluded, so index 0 needs the attribute on this exact
                // type; without it the empty array throws IndexOutOfRangeException. Because the
                // array is filtered by ModelObjectAttribute, the as-cast yields the attribute
                // rather than null whenever an element exists.
                return typeof(GSTCooledAgitator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
            }
        }


        #endregion

        /// <summary>
        /// Integer parameter keyed by the literal "DeviceError". The key is not derived from the
        /// property name, so renaming the property leaves the key unchanged, while editing the
        /// string points the accessor at a different parameter.
        /// </summary>
        public ParameterAccessor<int> DeviceError
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceError");
            }
        }

        /// <summary>
        /// String parameter under its own key, separate from the integer DeviceError. Nothing in
        /// this class keeps the two in step.
        /// </summary>
        public ParameterAccessor<string> DeviceErrorName
        {
            get
            {
                return new ParameterAccessor<string>(this, "DeviceErrorName");
            }
        }

        /// <summary>
        /// Each get returns a fresh accessor, so two reads of DeviceState give two distinct objects
        /// for the same key. Comparing them by reference is therefore never a test of sameness.
        /// </summary>
        public ParameterAccessor<int> DeviceState
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceState");
            }
        }

        /// <summary>
        /// Integer parameter passed through as-is; no mapping or lookup is applied here.
        /// </summary>
        public ParameterAccessor<int> DeviceWriteMapId
        {
            get
            {
                return new ParameterAccessor<int>(this, "DeviceWriteMapId");
            }
        }

        /// <summary>
        /// Unlike the integer device fields above, this one is typed as double.
        /// </summary>
        public ParameterAccessor<double> DynRedFactor
        {
            get
            {
                return new ParameterAccessor<double>(this, "DynRedFactor");
            }
        }

        /// <summary>
        /// Boolean parameter. This class does not tie it to ActualPosition below or set it from any
        /// other member.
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
        /// MaxTemperature, MinTemperature, StandbyTemperature, TemperatureSetpoint and
        /// ActualTemperature are five independent double parameters. This class makes no check that
        /// the setpoint lies between the minimum and maximum.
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

        /// <summary>
        /// Integer parameter, independent of PositionCount and of the six position groups.
        /// </summary>
        public ParameterAccessor<int> MaxIndex
        {
            get
            {
                return new ParameterAccessor<int>(this, "MaxIndex");
            }
        }

        /// <summary>
        /// The two calibration temperatures and the sensor offset and gain are plain doubles. No
        /// calibration arithmetic is applied to them in this class.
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

        /// <summary>
        /// Boolean switch read separately from StandbyTemperature; neither value is derived from
        /// the other here.
        /// </summary>
        public ParameterAccessor<bool> StandbyTempControl
        {
            get
            {
                return new ParameterAccessor<bool>(this, "StandbyTempControl");
            }
        }

        /// <summary>
        /// The gear ratio and the three conversion factors are stored as doubles and are never
        /// combined or validated here, so a value of zero is exposed unchanged.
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
        /// The key keeps the abbreviated form of the property name. A rename that should keep the
        /// two identical has to edit both.
        /// </summary>
        public ParameterAccessor<double> HomeSpd
        {
            get
            {
                return new ParameterAccessor<double>(this, "HomeSpd");
            }
        }

        /// <summary>
        /// Integer parameter separate from the six fixed position groups below. Nothing here links
        /// its value to how many groups the class declares.
        /// </summary>
        public ParameterAccessor<int> PositionCount
        {
            get
            {
                return new ParameterAccessor<int>(this, "PositionCount");
            }
        }

        /// <summary>
        /// Belt state is an integer code and belt slip a double. Both are exposed with no decoding.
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
        /// Cover plate type and open strategy are integer parameters with no enum applied in this
        /// class, so any int value passes through.
        /// </summary>
        public ParameterAccessor<int> CoverPlateType
        {
            get
            {
                return new ParameterAccessor<int>(this, "CoverPlateType");
            }
        }

        public ParameterAccessor<int> CoverPlateOpenStrategy
        {
            get
            {
                return new ParameterAccessor<int>(this, "CoverPlateOpenStrategy");
            }
        }

        /// <summary>
        /// First of six position groups. Each group uses keys of the form PosNConfig, PosNVialType
        /// and PosNReserved, with N from 1 to 6.
        /// </summary>
        public ParameterAccessor<string> Pos1Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Pos1Config");
            }
        }

        /// <summary>
        /// Typed as MachineObjectReference rather than a primitive value, unlike the other two
        /// members of the group.
        /// </summary>
        public ParameterAccessor<MachineObjectReference> Pos1VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos1VialType");
            }
        }

        /// <summary>
        /// Boolean flag for position 1, kept apart from its configuration string and vial type.
        /// </summary>
        public ParameterAccessor<bool> Pos1Reserved
        {
            get
            {
                return new ParameterAccessor<bool>(this, "Pos1Reserved");
            }
        }

        /// <summary>
        /// Position 2 repeats the group pattern with its own keys. Editing one group's key strings
        /// does not affect any other group.
        /// </summary>
        public ParameterAccessor<string> Pos2Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Pos2Config");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos2VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos2VialType");
            }
        }

        public ParameterAccessor<bool> Pos2Reserved
        {
            get
            {
                return new ParameterAccessor<bool>(this, "Pos2Reserved");
            }
        }

        /// <summary>
        /// Position 3 follows the same three-key pattern.
        /// </summary>
        public ParameterAccessor<string> Pos3Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Pos3Config");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos3VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos3VialType");
            }
        }

        public ParameterAccessor<bool> Pos3Reserved
        {
            get
            {
                return new ParameterAccessor<bool>(this, "Pos3Reserved");
            }
        }

        /// <summary>
        /// Position 4 follows the same three-key pattern.
        /// </summary>
        public ParameterAccessor<string> Pos4Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Pos4Config");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos4VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos4VialType");
            }
        }

        public ParameterAccessor<bool> Pos4Reserved
        {
            get
            {
                return new ParameterAccessor<bool>(this, "Pos4Reserved");
            }
        }

        /// <summary>
        /// Position 5 follows the same three-key pattern.
        /// </summary>
        public ParameterAccessor<string> Pos5Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Pos5Config");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos5VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos5VialType");
            }
        }

        public ParameterAccessor<bool> Pos5Reserved
        {
            get
            {
                return new ParameterAccessor<bool>(this, "Pos5Reserved");
            }
        }

        /// <summary>
        /// Position 6 is the last group. There is no indexer, so each position is reached only
        /// through its named properties.
        /// </summary>
        public ParameterAccessor<string> Pos6Config
        {
            get
            {
                return new ParameterAccessor<string>(this, "Pos6Config");
            }
        }

        public ParameterAccessor<MachineObjectReference> Pos6VialType
        {
            get
            {
                return new ParameterAccessor<MachineObjectReference>(this, "Pos6VialType");
            }
        }

        /// <summary>
        /// Last accessor of the class. No default value is assigned to any reserved flag here.
        /// </summary>
        public ParameterAccessor<bool> Pos6Reserved
        {
            get
            {
                return new ParameterAccessor<bool>(this, "Pos6Reserved");
            }
        }
    }
}
