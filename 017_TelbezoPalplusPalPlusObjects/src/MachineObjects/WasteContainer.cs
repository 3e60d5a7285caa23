namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// A <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.WasteContainer">Waste container</see> is a <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.WasteVial">waste vial</see> that is able to take multiple <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.Vial">vials</see> or
	/// <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.Cap">caps</see> as waste. It can be accessed by the robot arms with help of the <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.Index">Index</see> parameter.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, WasteContainer.TypeName)]
	public class WasteContainer : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite, ICreatable, IMoveTarget, IObjectContainer, ITeachable, ITeachTarget, IVialContainer, IWasteContainer
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "WasteContainerDescription";

		/// <summary>
		/// Create a new <see cref="WasteContainer"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal WasteContainer(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public WasteContainer CreateUpdateObject()
		{
			// The cast calls the base class CreateUpdateObject, and the result is rewrapped as a
			// WasteContainer.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<WasteContainer>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Reading element [0] assumes the ModelObject attribute is present.
				return ((ModelObjectAttribute[])typeof(WasteContainer).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// Maximum available index on this waste container at any given time.
		/// </summary>
		public ParameterAccessor<System.Int32> MaxIndex
		{
			// This is the only parameter here; it bounds the index the robot arms use to reach
			// container slots.
			get { return new ParameterAccessor <System.Int32>(this, "MaxIndex"); }
		}
		#endregion
		#region Functions
		#endregion
	}
}
