namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// This instance is used as a template for <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.Vial">vials</see>. You have to specify some of its parameters for
	/// the creation of a new vial.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, VialType.TypeName)]
	public class VialType : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite, ICopyable, ICreatable, IRackItemType, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "VialTypeDescription";

		/// <summary>
		/// Create a new <see cref="VialType"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal VialType(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public VialType CreateUpdateObject()
		{
			// The cast selects the base class CreateUpdateObject so this method does not call
			// itself; the base result is rewrapped as a VialType.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<VialType>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] assumes the ModelObject attribute stays on this class; without it
				// the lookup throws instead of returning null.
				return ((ModelObjectAttribute[])typeof(VialType).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// If true vial parameters can not be modified!
		/// </summary>
		public ParameterAccessor<System.Boolean> IsImmutable
		{
			// Every accessor is created on each read; callers holding one keep the binding to this
			// instance and this parameter name.
			get { return new ParameterAccessor <System.Boolean>(this, "IsImmutable"); }
		}

		/// <summary>
		/// If true, it indicates that the vial type is delived with the PalPlus installation as a TELBEZO package. Embedded resources can not be modified or deleted.
		/// </summary>
		public ParameterAccessor<System.Boolean> IsEmbeddedResource
		{
			get { return new ParameterAccessor <System.Boolean>(this, "IsEmbeddedResource"); }
		}

		/// <summary>
		/// Default vertical needle penetration depth for dispense, aspirate (incl. from resting position) when using this vial in relation to its top. Positive values mean inside the 
		/// vial, while negative values mean inside the vial's cap.
		/// </summary>
		public ParameterAccessor<System.Double> DefNdlPenetrDepth
		{
			// Depth is measured from the vial top: positive values go into the vial, negative
			// values stay within the cap.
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
			// This diameter covers only the straight cylindrical part before any taper, not the
			// full vial outline.
			get { return new ParameterAccessor <System.Double>(this, "Diameter"); }
		}

		/// <summary>
		/// Height of the cylindrical section of the vial in mm. For caps, this is the inside height of the cap
		/// </summary>
		public ParameterAccessor<System.Double> Height
		{
			// For caps this value is the inside height, so the same parameter changes meaning with
			// the object the template describes.
			get { return new ParameterAccessor <System.Double>(this, "Height"); }
		}

		/// <summary>
		/// Maximum height available for additional attachments on top of the vial (or cap) in mm
		/// </summary>
		public ParameterAccessor<System.Double> MaxUpperAdditionalHeight
		{
			get { return new ParameterAccessor <System.Double>(this, "MaxUpperAdditionalHeight"); }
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
		/// Required clearance of cap from undefined locations
		/// </summary>
		public ParameterAccessor<System.Double> StripDistance
		{
			get { return new ParameterAccessor <System.Double>(this, "StripDistance"); }
		}

		/// <summary>
		/// Z tolerance in mm for the teaching of this vial
		/// </summary>
		public ParameterAccessor<System.Double> ZTolerance
		{
			get { return new ParameterAccessor <System.Double>(this, "ZTolerance"); }
		}

		/// <summary>
		/// Search distance in mm, at which cavities are sensed during Search on Planes methods (0: no accuracy mode, but recommended value for many use cases: 1.5 as search bottom sense distance)
		/// </summary>
		public ParameterAccessor<System.Double> SearchDistance
		{
			// A value of 0 turns accuracy mode off; the comment gives 1.5 mm as a common choice
			// for the bottom-sense distance.
			get { return new ParameterAccessor <System.Double>(this, "SearchDistance"); }
		}

		/// <summary>
		/// Type of Vial (0)
		/// </summary>
		public ParameterAccessor<System.Int32> CapType
		{
			// The parameter name differs from the summary text; the code reads the parameter named
			// CapType as an Int32.
			get { return new ParameterAccessor <System.Int32>(this, "CapType"); }
		}

		/// <summary>
		/// Gets and sets properties of the associated cap geometry 
		/// </summary>
		public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> CapProperties
		{
			// This is a reference to a separate cap geometry object, not the cap data itself.
			get { return new ParameterAccessor <Telbezo.Palplus.Base.MachineObjectReference>(this, "CapProperties"); }
		}

		/// <summary>
		/// Returns true if a vial can be transported with the needle
		/// </summary>
		public ParameterAccessor<System.Boolean> AllowNeedleTransport
		{
			get { return new ParameterAccessor <System.Boolean>(this, "AllowNeedleTransport"); }
		}

		/// <summary>
		/// Indicates if the content and the vial should be disposed in the waste container.
		/// </summary>
		public ParameterAccessor<System.Boolean> DisposeInWasteContainer
		{
			get { return new ParameterAccessor <System.Boolean>(this, "DisposeInWasteContainer"); }
		}

		/// <summary>
		/// Gets and sets hd geometry associated with the vial type. One of Ndl_InteriorGeometry and Cap_InteriorGeometry shall be set to ‘Invalid’ and the other to a specific volumetric geometry object.
		/// </summary>
		public ParameterAccessor<Telbezo.Palplus.Base.MachineObjectReference> InteriorGeometry
		{
			// Per the summary, exactly one of the needle and cap interior geometries holds a real
			// volumetric geometry and the other is set to Invalid.
			get { return new ParameterAccessor <Telbezo.Palplus.Base.MachineObjectReference>(this, "InteriorGeometry"); }
		}

		/// <summary>
		/// Indicates if a vial (or cap) can be found with the relevant process (e.g. Search5). As vial types can be used for both vials and caps, this parameter is provided so as to indicate in the vial (or cap) case whether the vial geometry provides a means to be found (if false Vial cannot be found by vision-supported or accuracy teaching and tracking method applicable to type)
		/// </summary>
		public ParameterAccessor<System.Boolean> CanFindCavity
		{
			// When false, the vial cannot be located by the vision-supported or accuracy teaching
			// and tracking methods.
			get { return new ParameterAccessor <System.Boolean>(this, "CanFindCavity"); }
		}
		#endregion
		#region Functions
		#endregion
	}
}
