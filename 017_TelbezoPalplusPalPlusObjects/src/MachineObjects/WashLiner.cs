namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	///<summary>
	/// This AI axis instance describes an object that carries 
	/// wash liners and moves them between the <see cref="Telbezo.Palplus.PalPlusObjects.MachineObjects.WashVial">wash vials</see>. A liner can be positioned under the needle of the robot by providing the correct index. It
	/// is used to tranfer the robot's needle from one wash vial into another one.
	///</summary>
	[ModelObject(ModelObjectType.MachineObject, WashLiner.TypeName)]
	public class WashLiner : Telbezo.Palplus.PalPlusApi.MachineObjectData, IComposite, IMoveTarget, IPenetratable, ITeachable, ITeachTarget, IWashLiner, IWashSource
	{
		#region Class definition
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "WashLinerDescription";

		/// <summary>
		/// Create a new <see cref="WashLiner"/> instance from an <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> object.
		/// This method is only intended be for internal use by the library. Use <see cref="PalPlusObjectsExtensions.ToModelObject{T}"/> to transform
		/// a <see cref="Telbezo.Palplus.PalPlusApi.MachineObjectData"/> into an instance of this class.
		/// </summary>
		/// <param name="dataObject">The source to base the new instance off of.</param>
		internal WashLiner(Telbezo.Palplus.PalPlusApi.MachineObjectData dataObject) : base(dataObject)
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
		public WashLiner CreateUpdateObject()
		{
			// The cast calls the base class CreateUpdateObject, and the result is rewrapped as a
			// WashLiner.
			return ((Telbezo.Palplus.PalPlusApi.MachineObjectData)this).CreateUpdateObject().ToModelObject<WashLiner>();
		}

		/// <summary>
		/// Gets the metadata of this class.
		/// </summary>
		/// <value>The metadata.</value>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Indexing [0] needs the ModelObject attribute to stay on this class.
				return ((ModelObjectAttribute[])typeof(WashLiner).GetCustomAttributes(typeof(ModelObjectAttribute), false))[0];
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// Most efficiently dispensed volume in µL
		/// </summary>
		public ParameterAccessor<System.Double> MaxFlowRate
		{
			// The summary describes a volume in µL although the name suggests a rate, so check the
			// stored meaning before using it.
			get { return new ParameterAccessor <System.Double>(this, "MaxFlowRate"); }
		}

		/// <summary>
		/// Current ware number available on this liner.
		/// </summary>
		public ParameterAccessor<System.Int32> Index
		{
			// This index selects which liner sits under the needle; keep it within MaxIndex.
			get { return new ParameterAccessor <System.Int32>(this, "Index"); }
		}

		/// <summary>
		/// Maximum available liner on this moving axis at any given time.
		/// </summary>
		public ParameterAccessor<System.Int32> MaxIndex
		{
			get { return new ParameterAccessor <System.Int32>(this, "MaxIndex"); }
		}

		/// <summary>
		/// Distance from top of liner to the top of volume in mm
		/// </summary>
		public ParameterAccessor<System.Double> VoidDistance
		{
			// This distance is measured down from the top of the liner to the top of the liquid
			// volume, in mm.
			get { return new ParameterAccessor <System.Double>(this, "VoidDistance"); }
		}

		/// <summary>
		/// Liner holding volume in µl
		/// </summary>
		public ParameterAccessor<System.Double> Volume
		{
			get { return new ParameterAccessor <System.Double>(this, "Volume"); }
		}

		/// <summary>
		/// Z tolerance in mm for the teaching of this liner
		/// </summary>
		public ParameterAccessor<System.Double> ZTolerance
		{
			get { return new ParameterAccessor <System.Double>(this, "ZTolerance"); }
		}

		/// <summary>
		/// Maximum penetration speed in mm/s
		/// </summary>
		public ParameterAccessor<System.Double> PenetrationSpeed
		{
			get { return new ParameterAccessor <System.Double>(this, "PenetrationSpeed"); }
		}

		/// <summary>
		/// Maximum depenetration speed in mm/s when using this liner
		/// </summary>
		public ParameterAccessor<System.Double> DepenetrationSpeed
		{
			get { return new ParameterAccessor <System.Double>(this, "DepenetrationSpeed"); }
		}

		/// <summary>
		/// Maximum needle penetration depth for open needle in mm
		/// </summary>
		public ParameterAccessor<System.Double> MaxNdlPenetrDepth
		{
			get { return new ParameterAccessor <System.Double>(this, "MaxNdlPenetrDepth"); }
		}

		/// <summary>
		/// Default vertical needle penetration depth for open needle in mm
		/// </summary>
		public ParameterAccessor<System.Double> DefNdlPenetrDepth
		{
			get { return new ParameterAccessor <System.Double>(this, "DefNdlPenetrDepth"); }
		}

		/// <summary>
		/// Esyringe will pre-rinse agent to needle before use
		/// </summary>
		public ParameterAccessor<System.Int32> PreRinseLiner
		{
			// This is stored as an Int32 rather than a Boolean, so values other than 0 and 1 can
			// be stored.
			get { return new ParameterAccessor <System.Int32>(this, "PreRinseLiner"); }
		}

		/// <summary>
		/// Esyringe will post-rinse agent to needle after use
		/// </summary>
		public ParameterAccessor<System.Int32> PostRinseLiner
		{
			get { return new ParameterAccessor <System.Int32>(this, "PostRinseLiner"); }
		}
		#endregion
		#region Functions
		#endregion
	}
}
