namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System.Xml.Serialization;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;
	

	/// <summary>
	/// Model class for "FiberConditioningStationDescription"
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "FiberConditioningStationDescription")]
	public class FiberConditioningStation : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IConditioningStation, IPenetratable, IMoveTarget, IDataPublisher, IObstacle, IPalBusObject, ITeachable, ITeachTarget, ITemperatureControl
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "FiberConditioningStationDescription";
	
		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal FiberConditioningStation(MachineObjectData dataObject) : base(dataObject) 
		{
		}

		/// <summary>
		/// Creates an editable copy based on this machine object
		/// </summary>
		public new FiberConditioningStation CreateUpdateObject()
		{
			// Hiding with new means a MachineObjectData reference gets the base result, not a
			// FiberConditioningStation.
			return base.CreateUpdateObject().ToModelObject<FiberConditioningStation>();
		}

		/// <summary>
		/// Gets the model object metadata
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// With inherit set to false, only the attribute on this class is found. [0] throws
				// IndexOutOfRangeException if it is absent. Its name should equal TypeName.
				return (ModelObjectAttribute)typeof(FiberConditioningStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
			}
		}

		//
		// Parameters
		//
		
		/// <summary>
		/// DeviceError (Int32)
		/// </summary>
		public ParameterAccessor<int> DeviceError
		{
			get { return new ParameterAccessor<int>(this, "DeviceError"); }
		}

		/// <summary>
		/// DeviceErrorName (String)
		/// </summary>
		public ParameterAccessor<string> DeviceErrorName
		{
			get { return new ParameterAccessor<string>(this, "DeviceErrorName"); }
		}

		/// <summary>
		/// DeviceState (Int32)
		/// </summary>
		public ParameterAccessor<int> DeviceState
		{
			get { return new ParameterAccessor<int>(this, "DeviceState"); }
		}

		/// <summary>
		/// DeviceWriteMapId (Int32)
		/// </summary>
		public ParameterAccessor<int> DeviceWriteMapId
		{
			get { return new ParameterAccessor<int>(this, "DeviceWriteMapId"); }
		}

		/// <summary>
		/// ActualTemperature (Double)
		/// </summary>
		public ParameterAccessor<double> ActualTemperature
		{
			// ActualTemperature and TemperatureSetpoint are separate keys, so writing one leaves
			// the other unchanged through these accessors.
			get { return new ParameterAccessor<double>(this, "ActualTemperature"); }
		}

		/// <summary>
		/// TemperatureSetpoint (Double)
		/// </summary>
		public ParameterAccessor<double> TemperatureSetpoint
		{
			get { return new ParameterAccessor<double>(this, "TemperatureSetpoint"); }
		}

		/// <summary>
		/// MaxTemperature (Double)
		/// </summary>
		public ParameterAccessor<double> MaxTemperature
		{
			// MaxTemperature and MinTemperature are independent accessors. This class orders them
			// in no way and does not hold the setpoint between them.
			get { return new ParameterAccessor<double>(this, "MaxTemperature"); }
		}

		/// <summary>
		/// MinTemperature (Double)
		/// </summary>
		public ParameterAccessor<double> MinTemperature
		{
			get { return new ParameterAccessor<double>(this, "MinTemperature"); }
		}

		/// <summary>
		/// StandbyTemperature (Double)
		/// </summary>
		public ParameterAccessor<double> StandbyTemperature
		{
			get { return new ParameterAccessor<double>(this, "StandbyTemperature"); }
		}

		/// <summary>
		/// PenetrationSpeed (Double)
		/// </summary>
		public ParameterAccessor<double> PenetrationSpeed
		{
			get { return new ParameterAccessor<double>(this, "PenetrationSpeed"); }
		}

		/// <summary>
		/// DepenetrationSpeed (Double)
		/// </summary>
		public ParameterAccessor<double> DepenetrationSpeed
		{
			get { return new ParameterAccessor<double>(this, "DepenetrationSpeed"); }
		}

		/// <summary>
		/// DefNdlPenetrDepth (Double)
		/// </summary>
		public ParameterAccessor<double> DefNdlPenetrDepth
		{
			// DefNdlPenetrDepth and MaxNdlPenetrDepth are separate parameters that this class does
			// not relate.
			get { return new ParameterAccessor<double>(this, "DefNdlPenetrDepth"); }
		}

		/// <summary>
		/// MaxNdlPenetrDepth (Double)
		/// </summary>
		public ParameterAccessor<double> MaxNdlPenetrDepth
		{
			get { return new ParameterAccessor<double>(this, "MaxNdlPenetrDepth"); }
		}

		/// <summary>
		/// MaxIndex (Int32)
		/// </summary>
		public ParameterAccessor<int> MaxIndex
		{
			get { return new ParameterAccessor<int>(this, "MaxIndex"); }
		}

		/// <summary>
		/// TemperatureSensorOffset (Double)
		/// </summary>
		public ParameterAccessor<double> TemperatureSensorOffset
		{
			// The sensor offset and gain are separate Double keys, and this class combines them
			// with no other value.
			get { return new ParameterAccessor<double>(this, "TemperatureSensorOffset"); }
		}

		/// <summary>
		/// TemperatureSensorGain (Double)
		/// </summary>
		public ParameterAccessor<double> TemperatureSensorGain
		{
			get { return new ParameterAccessor<double>(this, "TemperatureSensorGain"); }
		}

		/// <summary>
		/// StandbyTempControl (Boolean)
		/// </summary>
		public ParameterAccessor<bool> StandbyTempControl
		{
			// This accessor is typed bool, unlike the Double temperatures, so its generic argument
			// must stay Boolean.
			get { return new ParameterAccessor<bool>(this, "StandbyTempControl"); }
		}

	}
}
