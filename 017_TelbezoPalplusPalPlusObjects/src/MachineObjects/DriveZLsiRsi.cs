namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System.Xml.Serialization;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;
	

	/// <summary>
	/// Model class for "DriveZLsiRsiDescription"
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "DriveZLsiRsiDescription")]
	public class DriveZLsiRsi : MachineObjectData, IAxis, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IDataPublisher, IPalBusObject, IPalDrive, IPalDriveLinear
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "DriveZLsiRsiDescription";
	
		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal DriveZLsiRsi(MachineObjectData dataObject) : base(dataObject) 
		{
		}

		/// <summary>
		/// Creates an editable copy based on this machine object
		/// </summary>
		public new DriveZLsiRsi CreateUpdateObject()
		{
			// Hiding with new, not overriding, means the typed DriveZLsiRsi is returned only
			// through a DriveZLsiRsi reference.
			return base.CreateUpdateObject().ToModelObject<DriveZLsiRsi>();
		}

		/// <summary>
		/// Gets the model object metadata
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			// The attribute is fetched by reflection on every read, with no caching.
			get
			{
				// Because inherit is false, only the attribute declared on this class is seen. The
				// [0] index fails with IndexOutOfRangeException if it is missing. Its string
				// should match TypeName.
				return (ModelObjectAttribute)typeof(DriveZLsiRsi).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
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
			// Each get creates a new accessor for this instance. The quoted key decides which
			// parameter is read; renaming the property does not change it.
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
			// The type argument must track the summary's type, Double here.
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
			// The upper and lower limits are read through separate accessors that this class does
			// not tie together.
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
		/// SafeMoveDetectionLevel (Double)
		/// </summary>
		public ParameterAccessor<double> SafeMoveDetectionLevel
		{
			// This class has SafeMoveDetectionLevel, SafeMoveRetractDistance, SafeMoveVelocity and
			// SpringForce where DriveZ and DriveZGantry have RetractDelay, RetractDistance and
			// ImpactForce. The other keys match theirs.
			get { return new ParameterAccessor<double>(this, "SafeMoveDetectionLevel"); }
		}

		/// <summary>
		/// SafeMoveRetractDistance (Double)
		/// </summary>
		public ParameterAccessor<double> SafeMoveRetractDistance
		{
			get { return new ParameterAccessor<double>(this, "SafeMoveRetractDistance"); }
		}

		/// <summary>
		/// SafeMoveVelocity (Double)
		/// </summary>
		public ParameterAccessor<double> SafeMoveVelocity
		{
			get { return new ParameterAccessor<double>(this, "SafeMoveVelocity"); }
		}

		/// <summary>
		/// SpringForce (Double)
		/// </summary>
		public ParameterAccessor<double> SpringForce
		{
			// SpringForce is a separate key from the SafeMove parameters, and this class derives
			// none of them from another.
			get { return new ParameterAccessor<double>(this, "SpringForce"); }
		}

	}
}
