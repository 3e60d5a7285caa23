namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// Template for <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.VolumetricGeometry"/> instances. They hold information about the top area, bottom area and height of
	/// <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.VolumetricGeometrySegment"/> instances.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, VolumetricGeometry.TypeName)]
	public class VolumetricGeometry : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite, ICopyable, ICreatable, ITemplateBasedMachineObject, ITemplateBasedMachineObjectType, IVolumetricGeometry
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "VolumetricGeometryDescription";

		/// <summary>
		/// Create a new <see cref="VolumetricGeometry"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal VolumetricGeometry(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public VolumetricGeometry CreateUpdateObject()
		{
			// The cast selects the base class implementation, and the result is rewrapped as a
			// VolumetricGeometry.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<VolumetricGeometry>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Throws if the ModelObject attribute is removed from this class, since element
				// [0] is read without a check.
				return ((ModelObjectAttribute[])typeof(VolumetricGeometry).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// If true geometry parameters can not be modified!
		/// </summary>
		public ParameterAccessor<System.Boolean> IsImmutable
		{
			// This flag is only read through this accessor; enforcing the ban on changes happens
			// where the parameters are written.
			get { return new ParameterAccessor <System.Boolean>(this, "IsImmutable"); }
		}

		/// <summary>
		/// If true, it indicates that the geometry is delived with the PalPlus installation as a TELBEZO package. Embedded resources can not be modified or deleted.
		/// </summary>
		public ParameterAccessor<System.Boolean> IsEmbeddedResource
		{
			// Embedded geometries come with the installation and cannot be modified or deleted, so
			// edits should go to a copy.
			get { return new ParameterAccessor <System.Boolean>(this, "IsEmbeddedResource"); }
		}
		#endregion
		#region Functions
					#endregion
	}
}
