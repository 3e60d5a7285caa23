namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System.Xml.Serialization;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;
	

	/// <summary>
	/// Model class for "FastWashStationDescription"
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "FastWashStationDescription")]
	public class FastWashStation : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IEditChildrenProhibited, IFastWashStation, IWashStation, IIndexableComposite, IMoveTarget, IWashSource, IWasteTarget, IObstacle, IPalBusObject, IPumpModule, ITeachable, ITeachTarget
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "FastWashStationDescription";
	
		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal FastWashStation(MachineObjectData dataObject) : base(dataObject) 
		{
		}

		/// <summary>
		/// Creates an editable copy based on this machine object
		/// </summary>
		public new FastWashStation CreateUpdateObject()
		{
			// The new modifier hides the base method. The typed FastWashStation comes back only
			// when called through a FastWashStation reference.
			return base.CreateUpdateObject().ToModelObject<FastWashStation>();
		}

		/// <summary>
		/// Gets the model object metadata
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Reflection with inherit set to false sees only this class's own attribute. Index
				// 0 throws IndexOutOfRangeException if it is missing.
				return (ModelObjectAttribute)typeof(FastWashStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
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
		/// MaxIndex (Int32)
		/// </summary>
		public ParameterAccessor<int> MaxIndex
		{
			// A new accessor bound to this instance is created per read. The quoted string is the
			// key.
			get { return new ParameterAccessor<int>(this, "MaxIndex"); }
		}

		/// <summary>
		/// WashVialCount (Int32)
		/// </summary>
		public ParameterAccessor<int> WashVialCount
		{
			// WashVialCount and MaxIndex are both Int32 and independent. This class relates
			// neither to the other.
			get { return new ParameterAccessor<int>(this, "WashVialCount"); }
		}

	}
}
