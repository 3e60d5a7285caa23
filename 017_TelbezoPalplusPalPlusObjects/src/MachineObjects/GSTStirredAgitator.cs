using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
    /// <summary>
    /// GSTStirredAgitator MachineObject
    /// </summary>
    [ModelObject(ModelObjectType.MachineObject, GSTStirredAgitator.TypeName)]
    public class GSTStirredAgitator : MachineObjectData, IAgitator, IRotator, IObjectContainer, IMoveTarget, IHomeable, IAxis, ICalibratableTemperatureControl, ITemperatureControl, IComposite, IDataPublisher, IIncubator, IVialContainer, IObstacle, IPalBusObject, IStirrer, ITeachable, ITeachTarget, IVolatileObjectFactory
    {
        /// <summary>
        /// TypeName SYS-ObjectDataType Telbezo.Palplus.PalPlusObject-MachineObject-GSTStirredAgitator
        /// </summary>
        public const string TypeName = "GSTStirredAgitatorDescription";

        /// <summary>
        /// The constructor is internal, so instances come only from factory code in this assembly
        /// that wraps an existing machine description; it holds no state of its own beyond what the
        /// base keeps.
        /// </summary>
        internal GSTStirredAgitator(MachineObjectData dataObject)
            : base(dataObject)
        {
        }

		/// <summary>
		/// Creates an independent copy of this ModelObject.
		/// </summary>
		/// <returns>An independent copy of this ModelObject.</returns>
		public new GSTStirredAgitator CreateUpdateObject()
		{
			// The base copy is untyped; ToModelObject rewraps it so callers keep the
			// GSTStirredAgitator accessors, and edits to the copy do not touch this instance.
			return base.CreateUpdateObject().ToModelObject<GSTStirredAgitator>();
		}

		/// <summary>
		/// Metadata from the ModelObjectAttribute.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] throws if the ModelObject attribute is removed from the class, and
				// passing false ignores any attribute inherited from a base class.
				return typeof(GSTStirredAgitator).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceError' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceError
		{
			get
			{
				// Each read builds a new accessor bound to this object by parameter name, so a
				// renamed parameter in the machine description fails only at use, not at compile
				// time.
				return new ParameterAccessor<int>(this, "DeviceError");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceErrorName' Parameter.
		/// </summary>
		public ParameterAccessor<String> DeviceErrorName
		{
			get
			{
				return new ParameterAccessor<String>(this, "DeviceErrorName");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceState' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceState
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceState");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DeviceWriteMapId' Parameter.
		/// </summary>
		public ParameterAccessor<int> DeviceWriteMapId
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceWriteMapId");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'DynRedFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> DynRedFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "DynRedFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'IsHomed' Parameter.
		/// </summary>
		public ParameterAccessor<bool> IsHomed
		{
			get
			{
				return new ParameterAccessor<bool>(this, "IsHomed");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'ActualPosition' Parameter.
		/// </summary>
		public ParameterAccessor<double> ActualPosition
		{
			get
			{
				// The type argument must match the parameter type in the description; here
				// position is read as double while MaxIndex and PositionCount are int.
				return new ParameterAccessor<double>(this, "ActualPosition");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MaxTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> MaxTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "MaxTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MinTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> MinTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "MinTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'StandbyTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> StandbyTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "StandbyTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureSetpoint' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureSetpoint
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSetpoint");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'ActualTemperature' Parameter.
		/// </summary>
		public ParameterAccessor<double> ActualTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "ActualTemperature");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'MaxIndex' Parameter.
		/// </summary>
		public ParameterAccessor<int> MaxIndex
		{
			get
			{
				return new ParameterAccessor<int>(this, "MaxIndex");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CalibrationTemperature1' Parameter.
		/// </summary>
		public ParameterAccessor<double> CalibrationTemperature1
		{
			get
			{
				// The two calibration temperatures pair with TemperatureSensorOffset and
				// TemperatureSensorGain, as required by ICalibratableTemperatureControl.
				return new ParameterAccessor<double>(this, "CalibrationTemperature1");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CalibrationTemperature2' Parameter.
		/// </summary>
		public ParameterAccessor<double> CalibrationTemperature2
		{
			get
			{
				return new ParameterAccessor<double>(this, "CalibrationTemperature2");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureSensorOffset' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureSensorOffset
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSensorOffset");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'TemperatureSensorGain' Parameter.
		/// </summary>
		public ParameterAccessor<double> TemperatureSensorGain
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSensorGain");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'StandbyTempControl' Parameter.
		/// </summary>
		public ParameterAccessor<bool> StandbyTempControl
		{
			get
			{
				// StandbyTempControl is a bool flag, separate from the double StandbyTemperature
				// value below it in the description.
				return new ParameterAccessor<bool>(this, "StandbyTempControl");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'GearTransmissionRatio' Parameter.
		/// </summary>
		public ParameterAccessor<double> GearTransmissionRatio
		{
			get
			{
				return new ParameterAccessor<double>(this, "GearTransmissionRatio");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'LengthConversionFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> LengthConversionFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "LengthConversionFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'VelocityConversionFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> VelocityConversionFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "VelocityConversionFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'AccelerationConversionFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> AccelerationConversionFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "AccelerationConversionFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'StirrerVelocityConversionFactor' Parameter.
		/// </summary>
		public ParameterAccessor<double> StirrerVelocityConversionFactor
		{
			get
			{
				return new ParameterAccessor<double>(this, "StirrerVelocityConversionFactor");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'HomeSpd' Parameter.
		/// </summary>
		public ParameterAccessor<double> HomeSpd
		{
			get
			{
				return new ParameterAccessor<double>(this, "HomeSpd");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'PositionCount' Parameter.
		/// </summary>
		public ParameterAccessor<int> PositionCount
		{
			get
			{
				return new ParameterAccessor<int>(this, "PositionCount");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'BeltState' Parameter.
		/// </summary>
		public ParameterAccessor<int> BeltState
		{
			get
			{
				return new ParameterAccessor<int>(this, "BeltState");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'ActualBeltSlip' Parameter.
		/// </summary>
		public ParameterAccessor<double> ActualBeltSlip
		{
			get
			{
				return new ParameterAccessor<double>(this, "ActualBeltSlip");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CoverPlateType' Parameter.
		/// </summary>
		public ParameterAccessor<int> CoverPlateType
		{
			get
			{
				return new ParameterAccessor<int>(this, "CoverPlateType");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'CoverPlateOpenStrategy' Parameter.
		/// </summary>
		public ParameterAccessor<int> CoverPlateOpenStrategy
		{
			get
			{
				return new ParameterAccessor<int>(this, "CoverPlateOpenStrategy");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos1Config' Parameter.
		/// </summary>
		public ParameterAccessor<String> Pos1Config
		{
			get
			{
				// Positions 1 to 6 each have the same Config, VialType and Reserved trio; a
				// seventh position needs all three accessors, with names following the same
				// PosNConfig pattern.
				return new ParameterAccessor<String>(this, "Pos1Config");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos1VialType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Pos1VialType
		{
			get
			{
				// VialType holds a MachineObjectReference, a link to another machine object,
				// rather than a value stored inline.
				return new ParameterAccessor<MachineObjectReference>(this, "Pos1VialType");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos1Reserved' Parameter.
		/// </summary>
		public ParameterAccessor<bool> Pos1Reserved
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Pos1Reserved");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos2Config' Parameter.
		/// </summary>
		public ParameterAccessor<String> Pos2Config
		{
			get
			{
				return new ParameterAccessor<String>(this, "Pos2Config");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos2VialType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Pos2VialType
		{
			get
			{
				return new ParameterAccessor<MachineObjectReference>(this, "Pos2VialType");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos2Reserved' Parameter.
		/// </summary>
		public ParameterAccessor<bool> Pos2Reserved
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Pos2Reserved");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos3Config' Parameter.
		/// </summary>
		public ParameterAccessor<String> Pos3Config
		{
			get
			{
				return new ParameterAccessor<String>(this, "Pos3Config");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos3VialType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Pos3VialType
		{
			get
			{
				return new ParameterAccessor<MachineObjectReference>(this, "Pos3VialType");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos3Reserved' Parameter.
		/// </summary>
		public ParameterAccessor<bool> Pos3Reserved
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Pos3Reserved");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos4Config' Parameter.
		/// </summary>
		public ParameterAccessor<String> Pos4Config
		{
			get
			{
				return new ParameterAccessor<String>(this, "Pos4Config");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos4VialType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Pos4VialType
		{
			get
			{
				return new ParameterAccessor<MachineObjectReference>(this, "Pos4VialType");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos4Reserved' Parameter.
		/// </summary>
		public ParameterAccessor<bool> Pos4Reserved
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Pos4Reserved");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos5Config' Parameter.
		/// </summary>
		public ParameterAccessor<String> Pos5Config
		{
			get
			{
				return new ParameterAccessor<String>(this, "Pos5Config");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos5VialType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Pos5VialType
		{
			get
			{
				return new ParameterAccessor<MachineObjectReference>(this, "Pos5VialType");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos5Reserved' Parameter.
		/// </summary>
		public ParameterAccessor<bool> Pos5Reserved
		{
			get
			{
				return new ParameterAccessor<bool>(this, "Pos5Reserved");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos6Config' Parameter.
		/// </summary>
		public ParameterAccessor<String> Pos6Config
		{
			get
			{
				return new ParameterAccessor<String>(this, "Pos6Config");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos6VialType' Parameter.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> Pos6VialType
		{
			get
			{
				return new ParameterAccessor<MachineObjectReference>(this, "Pos6VialType");
			}
		}
		/// <summary>
		/// Gets the ParameterAccessor for the 'Pos6Reserved' Parameter.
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
