namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// This instance is used as a template for <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.WashVial">wash vials</see>.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, WashVialType.TypeName)]
	public class WashVialType : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "WashVialTypeDescription";

		/// <summary>
		/// Create a new <see cref="WashVialType"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal WashVialType(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public WashVialType CreateUpdateObject()
		{
			// The cast calls the base class CreateUpdateObject, and the result is rewrapped as a
			// WashVialType.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<WashVialType>();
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
				return ((ModelObjectAttribute[])typeof(WashVialType).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// If true geometry parameters can not be modified!
		/// </summary>
		public ParameterAccessor<System.Boolean> IsImmutable
		{
			get { return new ParameterAccessor <System.Boolean>(this, "IsImmutable"); }
		}

		/// <summary>
		/// If true, it indicates that the geometry is delived with the PalPlus installation as a TELBEZO package. Embedded resources can not be modified or deleted.
		/// </summary>
		public ParameterAccessor<System.Boolean> IsEmbeddedResource
		{
			// Embedded templates come with the installation and cannot be changed or deleted, so
			// changes must go to a copy.
			get { return new ParameterAccessor <System.Boolean>(this, "IsEmbeddedResource"); }
		}

		/// <summary>
		/// Default vertical needle penetration depth for dispense, aspirate (incl. from resting position) when using this vial in relation to its top. Positive values mean inside the 
		/// vial, while negative values mean inside the vial's cap.
		/// </summary>
		public ParameterAccessor<System.Double> DefNdlPenetrDepth
		{
			// Depth is measured from the vial top: positive values go into the vial, negative
			// values into the cap.
			get { return new ParameterAccessor <System.Double>(this, "DefNdlPenetrDepth"); }
		}

		/// <summary>
		/// Maximum penetration depth of a needle into this vial in relation to its top. Positive values mean inside the vial,
		/// while negative values mean inside the vial's cap.
		/// </summary>
		public ParameterAccessor<System.Double> MaxNdlPenetrDepth
		{
			get { return new ParameterAccessor <System.Double>(this, "MaxNdlPenetrDepth"); }
		}

		/// <summary>
		/// Diameter in mm of Cylindrical section of the vial or cap bottom (until straight geometry changes into taper)
		/// </summary>
		public ParameterAccessor<System.Double> Diameter
		{
			// This covers only the cylindrical section up to where the taper begins.
			get { return new ParameterAccessor <System.Double>(this, "Diameter"); }
		}

		/// <summary>
		/// Height of the cylindrical section of the vial in mm. For caps, this is the inside height of the cap
		/// </summary>
		public ParameterAccessor<System.Double> Height
		{
			get { return new ParameterAccessor <System.Double>(this, "Height"); }
		}

		/// <summary>
		/// Volume of the vial (e.g. sample vial, ware vial) in microliter
		/// </summary>
		public ParameterAccessor<System.Double> Volume
		{
			get { return new ParameterAccessor <System.Double>(this, "Volume"); }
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
		/// Z tolerance in mm for the teaching of this vial
		/// </summary>
		public ParameterAccessor<System.Double> ZTolerance
		{
			get { return new ParameterAccessor <System.Double>(this, "ZTolerance"); }
		}

		/// <summary>
		/// Indicates whether bottom sense is supported for vial.
		/// </summary>
		public ParameterAccessor<System.Boolean> SupportsBottomSense
		{
			// When false, bottom sensing should not be used on vials of this type.
			get { return new ParameterAccessor <System.Boolean>(this, "SupportsBottomSense"); }
		}

		/// <summary>
		/// Indiciates whether vial can be found with 'Search on planes' process.
		/// </summary>
		public ParameterAccessor<System.Boolean> IsDetectable
		{
			// This plays the role that CanFindCavity has in VialType, but under a different
			// parameter name.
			get { return new ParameterAccessor <System.Boolean>(this, "IsDetectable"); }
		}

		/// <summary>
		/// Gets and sets hd geometry associated with the vial type.
		/// </summary>
		public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> InteriorGeometry
		{
			// Unlike VialType, this summary sets no rule pairing needle and cap geometries.
			get { return new ParameterAccessor <Telbezo.Palplus.Base.MachineObjectReference>(this, "InteriorGeometry"); }
		}
		#endregion
		#region Functions
		#endregion
	}
}
