namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System.Xml.Serialization;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;
	

	/// <summary>
	/// Model class for "FlipTubeDescription"
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "FlipTubeDescription")]
	public class FlipTube : MachineObjectData, IAttachable, IMachineObjectData, IParameterContainer, IXmlSerializable, IMoveTarget, IComposite, IEditChildrenProhibited, IPenetratable, IRackItem, ITeachable, ITeachTarget, IVolatileObject
	{
		/// <summary>
		/// Type name
		/// </summary>
		public const string TypeName = "FlipTubeDescription";
	
		/// <summary>
		/// Initializing constructor
		/// </summary>
		internal FlipTube(MachineObjectData dataObject) : base(dataObject) 
		{
		}

		/// <summary>
		/// Creates an editable copy based on this machine object
		/// </summary>
		public new FlipTube CreateUpdateObject()
		{
			// Because new hides the base method, the typed FlipTube is returned only through a
			// FlipTube reference.
			return base.CreateUpdateObject().ToModelObject<FlipTube>();
		}

		/// <summary>
		/// Gets the model object metadata
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			get
			{
				// Only the attribute declared on FlipTube counts. Index 0 throws
				// IndexOutOfRangeException if it is missing.
				return (ModelObjectAttribute)typeof(FlipTube).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
			}
		}

		//
		// Parameters
		//
		
		/// <summary>
		/// FlipTubeType (MachineObjectReference)
		/// </summary>
		public ParameterAccessor<MachineObjectReference> FlipTubeType
		{
			// This accessor is typed MachineObjectReference rather than a number or a string. Keep
			// its generic argument in step with the summary.
			get { return new ParameterAccessor<MachineObjectReference>(this, "FlipTubeType"); }
		}

		/// <summary>
		/// ActualLiquidVolume (Double)
		/// </summary>
		public ParameterAccessor<double> ActualLiquidVolume
		{
			get { return new ParameterAccessor<double>(this, "ActualLiquidVolume"); }
		}

		/// <summary>
		/// Height (Double)
		/// </summary>
		public ParameterAccessor<double> Height
		{
			get { return new ParameterAccessor<double>(this, "Height"); }
		}

		/// <summary>
		/// MaxIndex (Int32)
		/// </summary>
		public ParameterAccessor<int> MaxIndex
		{
			get { return new ParameterAccessor<int>(this, "MaxIndex"); }
		}

	}
}
