namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// Template for <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.VolumetricGeometrySegment"/> instances. They hold information about the top area, bottom area and height of a
	/// volumetric segment.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, VolumetricGeometrySegment.TypeName)]
	public class VolumetricGeometrySegment : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, IVolumetricGeometrySegment
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "VolumetricGeometrySegmentDescription";

		/// <summary>
		/// Create a new <see cref="VolumetricGeometrySegment"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal VolumetricGeometrySegment(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public VolumetricGeometrySegment CreateUpdateObject()
		{
			// The cast avoids recursion by calling the base class CreateUpdateObject, then rewraps
			// the result as a VolumetricGeometrySegment.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<VolumetricGeometrySegment>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// This reads element [0], so the class must carry exactly the ModelObject
				// attribute it declares.
				return ((ModelObjectAttribute[])typeof(VolumetricGeometrySegment).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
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
			get { return new ParameterAccessor <System.Boolean>(this, "IsEmbeddedResource"); }
		}

		/// <summary>
		/// Area at the bottom of this segment
		/// </summary>
		public ParameterAccessor<System.Double> AreaBottom
		{
			// AreaMidway is kept as a synonym for this parameter; the two refer to the same
			// quantity under different names.
			get { return new ParameterAccessor <System.Double>(this, "AreaBottom"); }
		}

		/// <summary>
		/// OBSOLETE  AreaMidway -&gt; synonym for AreaBottom until next Major Release, where <b>parameter will be removed</b>
		/// </summary>
		[System.Obsolete]
		public ParameterAccessor<System.Double> AreaMidway
		{
			// This is marked Obsolete, so callers get a compiler warning; new code should use
			// AreaBottom.
			get { return new ParameterAccessor <System.Double>(this, "AreaMidway"); }
		}

		/// <summary>
		/// Area at the top of this segment
		/// </summary>
		public ParameterAccessor<System.Double> AreaTop
		{
			// With Height set to zero, this is the only area the segment uses.
			get { return new ParameterAccessor <System.Double>(this, "AreaTop"); }
		}

		/// <summary>
		/// Height of the segment. Setting this to zero makes this a truncated segment that only uses 'AreaTop'.
		/// </summary>
		public ParameterAccessor<System.Double> Height
		{
			// Zero is a special case: it makes a truncated segment in which AreaBottom is ignored.
			get { return new ParameterAccessor <System.Double>(this, "Height"); }
		}

		/// <summary>
		/// OBSOLETE  Position -&gt; synonym for Height until next Major Release, where <b>parameter will be removed</b>
		/// 
		/// </summary>
		public ParameterAccessor<System.Double> Position
		{
			// This is documented as an obsolete synonym for Height but, unlike AreaMidway, carries
			// no Obsolete attribute, so callers get no compiler warning.
			get { return new ParameterAccessor <System.Double>(this, "Position"); }
		}
		#endregion
		#region Functions
					#endregion
	}
}
