namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System.Xml.Serialization;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;
	

	/// <summary>
	/// Model class for "DriveZGantryDescription"
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "DriveZGantryDescription")]
	public class DriveZGantry : MachineObjectData, IAxis, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IDataPublisher, IPalBusObject, IPalDrive, IPalDriveLinear
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "DriveZGantryDescription";
	
		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal DriveZGantry(MachineObjectData dataObject) : base(dataObject) 
		{
		}

		/// <summary>
		/// Creates an editable copy based on this machine object
		/// </summary>
		public new DriveZGantry CreateUpdateObject()
		{
			// The new modifier hides the base CreateUpdateObject. A caller holding a
			// MachineObjectData reference gets the base result, not a DriveZGantry.
			return base.CreateUpdateObject().ToModelObject<DriveZGantry>();
		}

		/// <summary>
		/// Gets the model object metadata
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			// The attribute is looked up by reflection each time this is read.
			get
			{
				// Inherit is false, so attributes on base classes are not considered. Index 0
				// throws IndexOutOfRangeException when DriveZGantry carries no ModelObject
				// attribute. The attribute's name should equal TypeName.
				return (ModelObjectAttribute)typeof(DriveZGantry).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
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
			// A fresh accessor is made per read and bound to this instance. Its string argument,
			// not the property name, selects the parameter.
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
		/// DynRedFactor (Double)
		/// </summary>
		public ParameterAccessor<double> DynRedFactor
		{
			// The generic argument has to agree with the type in the summary, here Double.
			get { return new ParameterAccessor<double>(this, "DynRedFactor"); }
		}

		/// <summary>
		/// IsCalibrated (Boolean)
		/// </summary>
		public ParameterAccessor<bool> IsCalibrated
		{
			get { return new ParameterAccessor<bool>(this, "IsCalibrated"); }
		}

		/// <summary>
		/// IsHomed (Boolean)
		/// </summary>
		public ParameterAccessor<bool> IsHomed
		{
			get { return new ParameterAccessor<bool>(this, "IsHomed"); }
		}

		/// <summary>
		/// ActualPosition (Double)
		/// </summary>
		public ParameterAccessor<double> ActualPosition
		{
			get { return new ParameterAccessor<double>(this, "ActualPosition"); }
		}

		/// <summary>
		/// PositionErrorLimit (Double)
		/// </summary>
		public ParameterAccessor<double> PositionErrorLimit
		{
			get { return new ParameterAccessor<double>(this, "PositionErrorLimit"); }
		}

		/// <summary>
		/// ReferencePosition (Double)
		/// </summary>
		public ParameterAccessor<double> ReferencePosition
		{
			get { return new ParameterAccessor<double>(this, "ReferencePosition"); }
		}

		/// <summary>
		/// EncoderIndexPosition (Double)
		/// </summary>
		public ParameterAccessor<double> EncoderIndexPosition
		{
			get { return new ParameterAccessor<double>(this, "EncoderIndexPosition"); }
		}

		/// <summary>
		/// CollRetrDist (Double)
		/// </summary>
		public ParameterAccessor<double> CollRetrDist
		{
			get { return new ParameterAccessor<double>(this, "CollRetrDist"); }
		}

		/// <summary>
		/// CollRetrVel (Double)
		/// </summary>
		public ParameterAccessor<double> CollRetrVel
		{
			get { return new ParameterAccessor<double>(this, "CollRetrVel"); }
		}

		/// <summary>
		/// AxisLength (Double)
		/// </summary>
		public ParameterAccessor<double> AxisLength
		{
			get { return new ParameterAccessor<double>(this, "AxisLength"); }
		}

		/// <summary>
		/// CheckAxisLimit (Boolean)
		/// </summary>
		public ParameterAccessor<bool> CheckAxisLimit
		{
			get { return new ParameterAccessor<bool>(this, "CheckAxisLimit"); }
		}

		/// <summary>
		/// VelocityMax (Double)
		/// </summary>
		public ParameterAccessor<double> VelocityMax
		{
			get { return new ParameterAccessor<double>(this, "VelocityMax"); }
		}

		/// <summary>
		/// AccelerationMax (Double)
		/// </summary>
		public ParameterAccessor<double> AccelerationMax
		{
			get { return new ParameterAccessor<double>(this, "AccelerationMax"); }
		}

		/// <summary>
		/// DecelerationMax (Double)
		/// </summary>
		public ParameterAccessor<double> DecelerationMax
		{
			get { return new ParameterAccessor<double>(this, "DecelerationMax"); }
		}

		/// <summary>
		/// JerkMax (Double)
		/// </summary>
		public ParameterAccessor<double> JerkMax
		{
			get { return new ParameterAccessor<double>(this, "JerkMax"); }
		}

		/// <summary>
		/// HomeDetCurr (Double)
		/// </summary>
		public ParameterAccessor<double> HomeDetCurr
		{
			get { return new ParameterAccessor<double>(this, "HomeDetCurr"); }
		}

		/// <summary>
		/// HomeSpd (Double)
		/// </summary>
		public ParameterAccessor<double> HomeSpd
		{
			get { return new ParameterAccessor<double>(this, "HomeSpd"); }
		}

		/// <summary>
		/// GearTransmissionRatio (Double)
		/// </summary>
		public ParameterAccessor<double> GearTransmissionRatio
		{
			get { return new ParameterAccessor<double>(this, "GearTransmissionRatio"); }
		}

		/// <summary>
		/// LengthConversionFactor (Double)
		/// </summary>
		public ParameterAccessor<double> LengthConversionFactor
		{
			get { return new ParameterAccessor<double>(this, "LengthConversionFactor"); }
		}

		/// <summary>
		/// VelocityConversionFactor (Double)
		/// </summary>
		public ParameterAccessor<double> VelocityConversionFactor
		{
			get { return new ParameterAccessor<double>(this, "VelocityConversionFactor"); }
		}

		/// <summary>
		/// AccelerationConversionFactor (Double)
		/// </summary>
		public ParameterAccessor<double> AccelerationConversionFactor
		{
			get { return new ParameterAccessor<double>(this, "AccelerationConversionFactor"); }
		}

		/// <summary>
		/// JerkConversionFactor (Double)
		/// </summary>
		public ParameterAccessor<double> JerkConversionFactor
		{
			get { return new ParameterAccessor<double>(this, "JerkConversionFactor"); }
		}

		/// <summary>
		/// FrictionSinCurrentAmplitude (Double)
		/// </summary>
		public ParameterAccessor<double> FrictionSinCurrentAmplitude
		{
			// This class has the same parameter keys as DriveZ, name for name. The two classes
			// share no member code, so a key edited in one stays unchanged in the other.
			get { return new ParameterAccessor<double>(this, "FrictionSinCurrentAmplitude"); }
		}

		/// <summary>
		/// FrictionCompensationGain (Double)
		/// </summary>
		public ParameterAccessor<double> FrictionCompensationGain
		{
			get { return new ParameterAccessor<double>(this, "FrictionCompensationGain"); }
		}

		/// <summary>
		/// TeachingHelperCurrent (Double)
		/// </summary>
		public ParameterAccessor<double> TeachingHelperCurrent
		{
			get { return new ParameterAccessor<double>(this, "TeachingHelperCurrent"); }
		}

		/// <summary>
		/// IdxToEdgeTol (Double)
		/// </summary>
		public ParameterAccessor<double> IdxToEdgeTol
		{
			get { return new ParameterAccessor<double>(this, "IdxToEdgeTol"); }
		}

		/// <summary>
		/// UpperAxisLimit (Double)
		/// </summary>
		public ParameterAccessor<double> UpperAxisLimit
		{
			// Upper and lower limits are independent accessors. This class neither orders them nor
			// relates them to AxisLength.
			get { return new ParameterAccessor<double>(this, "UpperAxisLimit"); }
		}

		/// <summary>
		/// LowerAxisLimit (Double)
		/// </summary>
		public ParameterAccessor<double> LowerAxisLimit
		{
			get { return new ParameterAccessor<double>(this, "LowerAxisLimit"); }
		}

		/// <summary>
		/// RetractDelay (Double)
		/// </summary>
		public ParameterAccessor<double> RetractDelay
		{
			// RetractDelay and RetractDistance are keyed apart from CollRetrDist and CollRetrVel.
			get { return new ParameterAccessor<double>(this, "RetractDelay"); }
		}

		/// <summary>
		/// RetractDistance (Double)
		/// </summary>
		public ParameterAccessor<double> RetractDistance
		{
			get { return new ParameterAccessor<double>(this, "RetractDistance"); }
		}

		/// <summary>
		/// ImpactForce (Double)
		/// </summary>
		public ParameterAccessor<double> ImpactForce
		{
			get { return new ParameterAccessor<double>(this, "ImpactForce"); }
		}

	}
}
