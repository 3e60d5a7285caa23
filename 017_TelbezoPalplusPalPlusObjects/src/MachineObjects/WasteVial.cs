namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// This instance describes a waste vial on the deck. Unlike other vials it may
	/// contain whatever waste gets accumulated during a process.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, WasteVial.TypeName)]
	public class WasteVial : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite, ICopyable, ICreatable, IEditChildrenProhibited, IMoveTarget, IObstacle, IPenetratable, ITeachable, ITeachTarget, IWaste, IWasteTarget
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "WasteVialDescription";

		/// <summary>
		/// Create a new <see cref="WasteVial"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal WasteVial(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public WasteVial CreateUpdateObject()
		{
			// The cast calls the base class CreateUpdateObject, and the result is rewrapped as a
			// WasteVial.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<WasteVial>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Element [0] is read without a check, so the ModelObject attribute must stay on
				// this class.
				return ((ModelObjectAttribute[])typeof(WasteVial).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// Volume of the vial (e.g. sample vial, ware vial) in microliter
		/// </summary>
		public ParameterAccessor<System.Double> Volume
		{
			get { return new ParameterAccessor <System.Double>(this, "Volume"); }
		}

		/// <summary>
		/// Maximum penetration depth of a needle into this vial in relation to its top. Positive values mean inside the vial,
		/// while negative values mean inside the vial's cap.
		/// </summary>
		public ParameterAccessor<System.Double> MaxNdlPenetrDepth
		{
			// Depth is measured from the vial top: positive values go into the vial, negative
			// values into the cap.
			get { return new ParameterAccessor <System.Double>(this, "MaxNdlPenetrDepth"); }
		}

		/// <summary>
		/// Default vertical needle penetration depth for dispense, aspirate (incl. from resting position) when using this vial in relation to its top. Positive values mean inside the 
		/// vial, while negative values mean inside the vial's cap.
		/// </summary>
		public ParameterAccessor<System.Double> DefNdlPenetrDepth
		{
			get { return new ParameterAccessor <System.Double>(this, "DefNdlPenetrDepth"); }
		}

		/// <summary>
		/// Maximum penetration speed when using this vial
		/// </summary>
		public ParameterAccessor<System.Double> PenetrationSpeed
		{
			get { return new ParameterAccessor <System.Double>(this, "PenetrationSpeed"); }
		}

		/// <summary>
		/// Maximum depenetration speed when using this vial
		/// </summary>
		public ParameterAccessor<System.Double> DepenetrationSpeed
		{
			get { return new ParameterAccessor <System.Double>(this, "DepenetrationSpeed"); }
		}

		/// <summary>
		/// Maximum available index on this vial at any given time.
		/// </summary>
		public ParameterAccessor<System.Int32> MaxIndex
		{
			// This is an Int32 and is the upper bound for any index used on this vial.
			get { return new ParameterAccessor <System.Int32>(this, "MaxIndex"); }
		}

		/// <summary>
		/// Z tolerance in mm for the teaching of this vial
		/// </summary>
		public ParameterAccessor<System.Double> ZTolerance
		{
			get { return new ParameterAccessor <System.Double>(this, "ZTolerance"); }
		}

		/// <summary>
		/// Diameter of this vial in mm
		/// </summary>
		public ParameterAccessor<System.Double> Diameter
		{
			get { return new ParameterAccessor <System.Double>(this, "Diameter"); }
		}

		/// <summary>
		/// Height of this vial in mm
		/// </summary>
		public ParameterAccessor<System.Double> Height
		{
			get { return new ParameterAccessor <System.Double>(this, "Height"); }
		}

		/// <summary>
		/// Geometric properties of this vial
		/// </summary>
		public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> VialType
		{
			// This is a reference to the vial type template, not the geometry values themselves.
			get { return new ParameterAccessor <Telbezo.Palplus.Base.MachineObjectReference>(this, "VialType"); }
		}
		#endregion
		#region Functions
		#endregion
	}
}
