namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// This axis moves a vortex mixer in and out of the robot's work area. The mixer has to be located within this axis' operational range.
	/// The vortex mixer's geometry is described with the help of <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.CuboidGeometry"/> instances.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, VortexMixer.TypeName)]
	public class VortexMixer : Telbezo.Palplus.PalPlusApi.MachineObjectData, IAxis, IComposite, IMoveTarget, IObjectContainer, IObstacle, IPalBusObject, IPalDrive, IPalDriveRotative, IRotator, ITeachable, ITeachTarget, IVialContainer
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "VortexMixerDescription";

		/// <summary>
		/// Create a new <see cref="VortexMixer"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal VortexMixer(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
		{ }

		/// <summary>
		/// Create an instance of this class that can be modified and used with the update-methods of <see cref="Telbezo.Palplus.PalPlusState.IPalStateDrive"/>.
		///
		/// <br/><p> If this instance already is an <b>update object</b> the called method will simply return this instance.</p>
		///
		/// <para> Do not use this on a instance that has its <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData.State">State</see> property set! 
		/// To be able to perform a update with the returned instance the current instance has to have been retrieved in 
		/// <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectUpdateMode.None">None</see> state. To be perfectly sure use this method only in very
		/// specific cases such as the following where this current instance has been retrieved from <see cref="Telbezo.Palplus.PalPlusState.IPalStateDrive.GetReferencedObject{T}(Telbezo.Palplus.Base.MachineObjectReference)">IPalStateDrive.GetReferencedObject</see> like this:
		/// </para>
		/// <code>
		/// var obj = stateApi.GetReferencedObject&lt;T&gt;(partners[0].Name, partners[0].ObjectReference);
		/// stateApi.Update(obj.CreateUpdateObject());
		/// </code>
		/// <para>Following instances do not throw an error if this method is called on them:</para>
		/// <list type="bullet">
		/// <item>objects retrieved in <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectUpdateMode">any state</see> through <see cref="Telbezo.Palplus.PalPlusState.IPalStateDrive.GetReferencedObject{T}">IPalStateDrive.GetReferencedObject</see></item>
		/// <item>objects retrieved in <c>any state</c> through <see cref="Telbezo.Palplus.PalPlusState.IPalStateDrive.GetObject{T}(string)">IPalStateDrive.GetObject</see></item>
		/// <item>objects retrieved in state <c>UpdateMachine</c> through <see cref="Telbezo.Palplus.PalPlusState.IPalStateDrive.Update(Telbezo.Palplus.PalPlusApi.MachineObjectData)">IPalStateDrive.Update</see></item>
		/// </list>
		/// </summary>
		/// <returns>An instance of this class that has been checked to be ready for use in update methods.</returns>
		public VortexMixer CreateUpdateObject()
		{
			// The base class CreateUpdateObject is reached through the cast, and the result is
			// rewrapped as a VortexMixer.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<VortexMixer>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Element [0] is read without a check, so the class must keep its ModelObject
				// attribute.
				return ((ModelObjectAttribute[])typeof(VortexMixer).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// DO NOT DOCUMENT - PROBABLY WILL BE REMOVED (Error pal_mtd_DriveNotInit)
		/// </summary>
		public ParameterAccessor<System.Int32> DeviceError
		{
			get { return new ParameterAccessor <System.Int32>(this, "DeviceError"); }
		}

		/// <summary>
		/// [READONLY] Device error name, may contain additional harware specific details. Call getDeviceErrorName with an error number.
		/// </summary>
		public ParameterAccessor<System.String> DeviceErrorName
		{
			// This read-only value holds text that may include hardware-specific details in
			// addition to the error number.
			get { return new ParameterAccessor <System.String>(this, "DeviceErrorName"); }
		}

		/// <summary>
		/// Device error number to indicate the state of the device. &gt;= 0 : Device Status &lt; 0 : Error (see also DeviceERROR)
		/// </summary>
		public ParameterAccessor<System.Int32> DeviceState
		{
			// The sign carries the meaning: values of 0 or more are a device status, and negative
			// values are errors.
			get { return new ParameterAccessor <System.Int32>(this, "DeviceState"); }
		}

		/// <summary>
		/// DO NOT DOCUMENT - PROBABLY WILL BE REMOVED (Map, which was created and mapped in PalPlusTweakCellObject)
		/// </summary>
		public ParameterAccessor<System.Int32> DeviceWriteMapId
		{
			get { return new ParameterAccessor <System.Int32>(this, "DeviceWriteMapId"); }
		}

		/// <summary>
		/// Factor, which determines how much the dynamic values (velocity, acceleration) are reduced. Range: [0, 1]
		/// </summary>
		public ParameterAccessor<System.Double> DynRedFactor
		{
			// Velocity and acceleration are scaled by this factor, which must lie in the range [0,
			// 1].
			get { return new ParameterAccessor <System.Double>(this, "DynRedFactor"); }
		}

		/// <summary>
		/// Returns true, if the set axis was calibrated. Is only for some drives implemented (i.e no stage)
		/// </summary>
		public ParameterAccessor<System.Boolean> IsCalibrated
		{
			// This is only implemented for some drives, so false may also mean calibration is not
			// tracked.
			get { return new ParameterAccessor <System.Boolean>(this, "IsCalibrated"); }
		}

		/// <summary>
		/// Returns true, if the drives axis was homed
		/// </summary>
		public ParameterAccessor<System.Boolean> IsHomed
		{
			get { return new ParameterAccessor <System.Boolean>(this, "IsHomed"); }
		}

		/// <summary>
		/// Actual position value in LengthUnitActual.
		/// </summary>
		public ParameterAccessor<System.Double> ActualPosition
		{
			// The value is in LengthUnitActual rather than a fixed unit such as mm.
			get { return new ParameterAccessor <System.Double>(this, "ActualPosition"); }
		}

		/// <summary>
		/// Homing button speed on RA.
		/// </summary>
		public ParameterAccessor<System.Double> HomeSpd
		{
			get { return new ParameterAccessor <System.Double>(this, "HomeSpd"); }
		}

		/// <summary>
		/// DO NOT DOCUMENT - PROBABLY WILL BE REMOVED (Is now set for each axis specific)
		/// </summary>
		public ParameterAccessor<System.Double> GearTransmissionRatio
		{
			get { return new ParameterAccessor <System.Double>(this, "GearTransmissionRatio"); }
		}

		/// <summary>
		/// DO NOT DOCUMENT - PROBABLY WILL BE REMOVED
		/// </summary>
		public ParameterAccessor<System.Double> LengthConversionFactor
		{
			get { return new ParameterAccessor <System.Double>(this, "LengthConversionFactor"); }
		}

		/// <summary>
		/// DO NOT DOCUMENT - PROBABLY WILL BE REMOVED
		/// </summary>
		public ParameterAccessor<System.Double> VelocityConversionFactor
		{
			get { return new ParameterAccessor <System.Double>(this, "VelocityConversionFactor"); }
		}

		/// <summary>
		/// DO NOT DOCUMENT - PROBABLY WILL BE REMOVED
		/// </summary>
		public ParameterAccessor<System.Double> AccelerationConversionFactor
		{
			get { return new ParameterAccessor <System.Double>(this, "AccelerationConversionFactor"); }
		}

		/// <summary>
		/// DO NOT DOCUMENT - PROBABLY WILL BE REMOVED
		/// </summary>
		public ParameterAccessor<System.Int32> MaxIndex
		{
			get { return new ParameterAccessor <System.Int32>(this, "MaxIndex"); }
		}

		/// <summary>
		/// Holds the type that this position describes.
		/// </summary>
		public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> PosVialType
		{
			// This reference points to the vial type placed at this position.
			get { return new ParameterAccessor <Telbezo.Palplus.Base.MachineObjectReference>(this, "PosVialType"); }
		}
		#endregion
		#region Functions
					#endregion
	}
}
