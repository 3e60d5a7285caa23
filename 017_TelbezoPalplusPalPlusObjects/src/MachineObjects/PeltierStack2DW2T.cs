using System;
using System.Linq;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	// Generated code. Do not edit

	[ModelObject(ModelObjectType.MachineObject, TypeName)]
	public class PeltierStack2DW2T : MachineObjectData, IDataPublisher, IObstacle, IPalBusObject, IStack, ITeachable, ITeachTarget, ITemperatureControl, ITemperatureControlStack
	{
		internal PeltierStack2DW2T(MachineObjectData dataObject)
			: base(dataObject)
		{
		}

		/// <summary>
		/// Use this function if you need the great grand child of a Machine Object to call methods which are accessible
		/// for this type instance only.
		/// </summary>
		/// <returns>The resolved Machine Object Instance as real time data</returns>
		public new PeltierStack2DW2T CreateUpdateObject()
		{
			return base.CreateUpdateObject().ToModelObject<PeltierStack2DW2T>();
		}

		private static ModelObjectAttribute Metadata
		{
			get
			{
				return typeof(PeltierStack2DW2T).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
			}
		}

		public const string TypeName = "PeltierStack2DW2TDescription";

		#region Parameters
		/// <summary>
		/// Device error machine object parameter definition.
		/// </summary>

		public ParameterAccessor<int> DeviceError
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceError");
			}
		}
		/// <summary>
		/// DeviceErrorName machine object parameter definition.
		/// </summary>

		public ParameterAccessor<string> DeviceErrorName
		{
			get
			{
				return new ParameterAccessor<string>(this, "DeviceErrorName");
			}
		}
		/// <summary>
		/// Current device state of the device controller
		/// </summary>

		public ParameterAccessor<int> DeviceState
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceState");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<int> DeviceWriteMapId
		{
			get
			{
				return new ParameterAccessor<int>(this, "DeviceWriteMapId");
			}
		}
		/// <summary>
		/// Speed in mm/s of opening a drawer
		/// </summary>

		public ParameterAccessor<double> DrawerOpenSpeed
		{
			get
			{
				return new ParameterAccessor<double>(this, "DrawerOpenSpeed");
			}
		}
		/// <summary>
		/// Drive current in mA while opening a drawer
		/// </summary>

		public ParameterAccessor<double> DrawerOpenCurrent
		{
			get
			{
				return new ParameterAccessor<double>(this, "DrawerOpenCurrent");
			}
		}
		/// <summary>
		/// Speed in mm/s of closing a drawer
		/// </summary>

		public ParameterAccessor<double> DrawerCloseSpeed
		{
			get
			{
				return new ParameterAccessor<double>(this, "DrawerCloseSpeed");
			}
		}
		/// <summary>
		/// Drive current in mA while closing a drawer
		/// </summary>

		public ParameterAccessor<double> DrawerCloseCurrent
		{
			get
			{
				return new ParameterAccessor<double>(this, "DrawerCloseCurrent");
			}
		}
		/// <summary>
		/// If sensors are present true otherwise false
		/// </summary>

		public ParameterAccessor<bool> DrawerSensors
		{
			get
			{
				return new ParameterAccessor<bool>(this, "DrawerSensors");
			}
		}
		/// <summary>
		/// measured distance between the two strips of the stack. 
		/// </summary>

		public ParameterAccessor<double> StripDistanceX
		{
			get
			{
				return new ParameterAccessor<double>(this, "StripDistanceX");
			}
		}
		/// <summary>
		/// Indicates whether the stack has one or two drawer opener magnets. The positions of the two magnets are stored in the opening and closing offsets. 
		/// </summary>

		public ParameterAccessor<bool> HasTwoMagnets
		{
			get
			{
				return new ParameterAccessor<bool>(this, "HasTwoMagnets");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<Vector> MagnetApproachOffsetForOpening
		{
			get
			{
				return new ParameterAccessor<Vector>(this, "MagnetApproachOffsetForOpening");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<Vector> MagnetApproachOffsetForClosing
		{
			get
			{
				return new ParameterAccessor<Vector>(this, "MagnetApproachOffsetForClosing");
			}
		}
		/// <summary>
		/// MaxTemperature of machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> MaxTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "MaxTemperature");
			}
		}
		/// <summary>
		/// MinTemperature of machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> MinTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "MinTemperature");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<double> StandbyTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "StandbyTemperature");
			}
		}
		/// <summary>
		/// Temperature setpoint used for the standby temperature control. The peltier stack has no dedicated temperature in the standby mode.
		/// </summary>

		public ParameterAccessor<double> TemperatureSetpoint
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSetpoint");
			}
		}
		/// <summary>
		/// Temperature measured from the internal sensor on the peltier plate, this temperature is linear interpolated to the actual temperature of a microplate placed on the stack.
		/// </summary>

		public ParameterAccessor<double> ActualTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "ActualTemperature");
			}
		}
		/// <summary>
		/// Temperature measured from the peltier plate itself, this temperature can be used to check that the difference between peltier plate temperature and the actual temperature stays in range.
		/// </summary>

		public ParameterAccessor<double> PeltierTemperature
		{
			get
			{
				return new ParameterAccessor<double>(this, "PeltierTemperature");
			}
		}
		/// <summary>
		/// current to the peltier element required to reach the temperature setpoint.
		/// </summary>

		public ParameterAccessor<double> ActualCurrent
		{
			get
			{
				return new ParameterAccessor<double>(this, "ActualCurrent");
			}
		}
		/// <summary>
		/// Due to the fans the peltier stack produces an airflow of about 10m/s. The speed of the fans is regulated in two steps over the temperature: 40%/70%/100%
		/// </summary>

		public ParameterAccessor<double> FanSpeed
		{
			get
			{
				return new ParameterAccessor<double>(this, "FanSpeed");
			}
		}
		/// <summary>
		/// difference between the temperature measured inside the strip and the temperature measured by the PT1000 of the stick on the backplate of the peltier stack 
		/// 
		/// </summary>

		public ParameterAccessor<double> TemperatureSensorOffset
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSensorOffset");
			}
		}
		/// <summary>
		/// gain defining the relation between the temperature drop in the copper stick between the PT1000 and the peltier plate.
		/// 
		/// </summary>

		public ParameterAccessor<double> TemperatureSensorGain
		{
			get
			{
				return new ParameterAccessor<double>(this, "TemperatureSensorGain");
			}
		}
		/// <summary>
		/// Machine object parameter definition.
		/// </summary>

		public ParameterAccessor<bool> StandbyTempControl
		{
			get
			{
				return new ParameterAccessor<bool>(this, "StandbyTempControl");
			}
		}
		#endregion
	}
}
