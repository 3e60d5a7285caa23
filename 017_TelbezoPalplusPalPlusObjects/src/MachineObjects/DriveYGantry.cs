namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System.Xml.Serialization;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;
	

	/// <summary>
	/// Model class for "DriveYGantryDescription"
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "DriveYGantryDescription")]
	public class DriveYGantry : MachineObjectData, IAxis, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IDataPublisher, IPalBusObject, IPalDrive, IPalDriveLinear
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "DriveYGantryDescription";
	
		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal DriveYGantry(MachineObjectData dataObject) : base(dataObject) 
		{
		}

		/// <summary>
		/// Creates an editable copy based on this machine object
		/// </summary>
		public new DriveYGantry CreateUpdateObject()
		{
			// The new modifier hides the base CreateUpdateObject instead of overriding it. Only
			// callers that hold this object as DriveYGantry get the typed result; through a
			// MachineObjectData reference, the base method runs instead.
			return base.CreateUpdateObject().ToModelObject<DriveYGantry>();
		}

		/// <summary>
		/// Gets the model object metadata
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			// Reads the attribute by reflection on every access and caches nothing.
			get
			{
				// Passing false for inherit means only the attribute placed on this class counts.
				// Index 0 requires that attribute to be present, or this throws
				// IndexOutOfRangeException. Its name argument should stay equal to TypeName.
				return (ModelObjectAttribute)typeof(DriveYGantry).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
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
			// Each get builds a fresh accessor bound to this instance, so two reads give two
			// distinct objects. The string is the parameter key: renaming the property leaves the
			// key as it is, while editing the string points the accessor at another parameter.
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
			// The type argument must match the type shown in the summary, here Double. Change both
			// together.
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
			// GearTransmissionRatio and the four conversion factors are independent parameters.
			// This class derives none of them from another.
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
		/// IdxToEdgeTol (Double)
		/// </summary>
		public ParameterAccessor<double> IdxToEdgeTol
		{
			get { return new ParameterAccessor<double>(this, "IdxToEdgeTol"); }
		}

		/// <summary>
		/// LowerAxisLimit (Double)
		/// </summary>
		public ParameterAccessor<double> LowerAxisLimit
		{
			// LowerAxisLimit and UpperAxisLimit are separate accessors. This class relates them
			// neither to each other nor to AxisLength or CheckAxisLimit.
			get { return new ParameterAccessor<double>(this, "LowerAxisLimit"); }
		}

		/// <summary>
		/// UpperAxisLimit (Double)
		/// </summary>
		public ParameterAccessor<double> UpperAxisLimit
		{
			get { return new ParameterAccessor<double>(this, "UpperAxisLimit"); }
		}

	}
}
