namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System.Xml.Serialization;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;
	

	/// <summary>
	/// Model class for "DriveZDescription"
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "DriveZDescription")]
	public class DriveZ : MachineObjectData, IAxis, IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite, IDataPublisher, IPalBusObject, IPalDrive, IPalDriveLinear
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "DriveZDescription";
	
		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal DriveZ(MachineObjectData dataObject) : base(dataObject) 
		{
		}

		/// <summary>
		/// Creates an editable copy based on this machine object
		/// </summary>
		public new DriveZ CreateUpdateObject()
		{
			// Because new hides the base method rather than overriding it, the typed DriveZ result
			// is returned only when the call is made through a DriveZ reference.
			return base.CreateUpdateObject().ToModelObject<DriveZ>();
		}

		/// <summary>
		/// Gets the model object metadata
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			// Reflection runs again on each access; the result is not stored.
			get
			{
				// With inherit set to false, only the ModelObject attribute on DriveZ itself is
				// found. The [0] index throws IndexOutOfRangeException if that attribute is
				// removed. Its string should keep matching TypeName.
				return (ModelObjectAttribute)typeof(DriveZ).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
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
			// Every get returns a new accessor tied to this instance. The quoted name is the
			// lookup key, and it does not change if the property is renamed.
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
			// Keep the generic argument in step with the type given in the summary; here it is
			// Double.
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
			// FrictionSinCurrentAmplitude, FrictionCompensationGain and TeachingHelperCurrent are
			// on this class but not on DriveYGantry.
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
			// UpperAxisLimit is listed before LowerAxisLimit here. Property order has no bearing
			// on which parameter each accessor reads, because each one names its own key.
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
			// RetractDelay and RetractDistance use keys distinct from CollRetrDist and
			// CollRetrVel. Each accessor reads only its own parameter.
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
