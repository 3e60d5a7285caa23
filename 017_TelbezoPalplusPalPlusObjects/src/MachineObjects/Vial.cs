namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// This instance describes a vial (sample or ware) on the deck. All materials handled by the robot arms (except liquids) have to be in a vial.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, Vial.TypeName)]
	public class Vial : Telbezo.Palplus.PalPlusApi.MachineObjectData, IAttachable, ICapContainer, IComposite, IEditChildrenProhibited, IMoveTarget, IPenetratable, IRackItem, ITeachable, ITeachTarget, IVial, IVolatileCapFactory, IVolatileObject, IVolatileVial
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "VialDescription";

		/// <summary>
		/// Create a new <see cref="Vial"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal Vial(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public Vial CreateUpdateObject()
		{
			// The cast to the base type makes this call the base class CreateUpdateObject instead
			// of recursing into this method; the result is then rewrapped as a Vial.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<Vial>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// GetCustomAttributes returns an object array whose runtime type is the requested
				// attribute array, so the cast holds; indexing [0] relies on the ModelObject
				// attribute on this class and throws IndexOutOfRangeException if it is removed.
				return ((ModelObjectAttribute[])typeof(Vial).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// Volume of the vial (e.g. sample vial, ware vial) in microliter
		/// </summary>
		public ParameterAccessor<System.Double> Volume
		{
			// Each get builds a new accessor bound to this instance and the parameter name; the
			// string must match the machine parameter name exactly, since a typo compiles and
			// fails only when the parameter is looked up.
			get { return new ParameterAccessor <System.Double>(this, "Volume"); }
		}

		/// <summary>
		/// Maximum penetration depth of a needle into this vial in relation to its top. Positive values mean inside the vial,
		/// while negative values mean inside the vial's cap.
		/// </summary>
		public ParameterAccessor<System.Double> MaxNdlPenetrDepth
		{
			// The sign of the depth is the rule here: positive values lie inside the vial and
			// negative values inside the cap, both measured from the vial top.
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
			// This is an Int32 parameter, unlike the Double dimensions around it, so the generic
			// type argument must stay in step with the stored parameter type.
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
			// This is a reference to a template object rather than a value; resolving it to the
			// geometry needs a separate lookup.
			get { return new ParameterAccessor <Telbezo.Palplus.Base.MachineObjectReference>(this, "VialType"); }
		}

		/// <summary>
		/// Returns true if a vial or cap inside this vial are on the needle
		/// </summary>
		public ParameterAccessor<System.Boolean> AllowNeedleTransport
		{
			get { return new ParameterAccessor <System.Boolean>(this, "AllowNeedleTransport"); }
		}

		/// <summary>
		/// Returns true if the contents and the vial and cap should be dispose in the <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.WasteContainer"/>
		/// </summary>
		public ParameterAccessor<System.Boolean> DisposeInWasteContainer
		{
			get { return new ParameterAccessor <System.Boolean>(this, "DisposeInWasteContainer"); }
		}

		/// <summary>
		/// Actual liquid volume in the vial in microliter
		/// </summary>
		public ParameterAccessor<System.Double> ActualLiquidVolume
		{
			// This runtime fill level is in microliters, the same unit as Volume, so the two can
			// be compared directly.
			get { return new ParameterAccessor <System.Double>(this, "ActualLiquidVolume"); }
		}
		#endregion
		#region Functions
		#endregion
	}
}
