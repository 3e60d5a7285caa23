namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// Set output power or shutdown output power
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, VoltageOutputEvent.TypeName)]
	public class VoltageOutputEvent : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "VoltageOutputEventDescription";

		/// <summary>
		/// Create a new <see cref="VoltageOutputEvent"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal VoltageOutputEvent(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public VoltageOutputEvent CreateUpdateObject()
		{
			// The base class CreateUpdateObject is reached through the cast; the result is
			// rewrapped as a VoltageOutputEvent.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<VoltageOutputEvent>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] relies on this class keeping its ModelObject attribute.
				return ((ModelObjectAttribute[])typeof(VoltageOutputEvent).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// Control parameter of dispenser tip input power. True means to power on the input power then apply output voltage or output burst voltage. False means to shutdown input power.
		/// </summary>
		public ParameterAccessor<System.Boolean> SignalOn
		{
			// True powers the input on before any output or burst voltage applies; false shuts
			// input power down, so the voltage parameters depend on this flag.
			get { return new ParameterAccessor <System.Boolean>(this, "SignalOn"); }
		}

		/// <summary>
		/// Controls output voltage (0-150V)
		/// </summary>
		public ParameterAccessor<System.Double> OutputVoltage
		{
			// The documented range is 0 to 150 V; the accessor itself does no range check.
			get { return new ParameterAccessor <System.Double>(this, "OutputVoltage"); }
		}

		/// <summary>
		/// Controls output burst voltage (0-150V)
		/// </summary>
		public ParameterAccessor<System.Double> OutputBurstVoltage
		{
			// Same documented 0 to 150 V range as OutputVoltage, applied to the burst output.
			get { return new ParameterAccessor <System.Double>(this, "OutputBurstVoltage"); }
		}

		/// <summary>
		/// Controls output burst signal if SignalOn <>0  Duration=0 represents burst signal output stop; =duration value represents output burst signal duration when signaloff = 0.
		/// </summary>
		public ParameterAccessor<System.Double> OutputBurstDuration
		{
			// A duration of 0 stops the burst output, and any nonzero value sets the burst length;
			// this applies only while SignalOn is set.
			get { return new ParameterAccessor <System.Double>(this, "OutputBurstDuration"); }
		}

		/// <summary>
		/// Controls output timeout (0-65535). If SignalOn <>0, timeout=0 represents stop counting, and output voltage as the highest output value during OutputBurstDelayTime; timeout=1000represents  output waiting time until automatic output power down.
		/// </summary>
		public ParameterAccessor<System.Double> TimeoutToPowerOff
		{
			// The documented range is 0 to 65535 and the value is stored as a Double; 0 stops the
			// countdown instead of meaning power off at once.
			get { return new ParameterAccessor <System.Double>(this, "TimeoutToPowerOff"); }
		}

		/// <summary>
		/// Sets Alarm peak value protection.
		/// </summary>
		public ParameterAccessor<System.Double> CurrentLimit
		{
			// This is the peak value at which alarm protection triggers.
			get { return new ParameterAccessor <System.Double>(this, "CurrentLimit"); }
		}
		#endregion
		#region Functions
		#endregion
	}
}
