namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.Mathematics;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// ToolMKSHiSorb
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ToolMKSHiSorbDescription")]
	public class ToolMKSHiSorb : MachineObjectData, ICalibratable, IComposite, IHasToolTipType, IMountable, ITool, IToolGenericGripper, IToolGripper, IToolPlungerStrategy, IToolTeachingStrategy, IToolWithoutNeedleGuide
	{
		/// <summary>
		/// Type name of machine object
		/// </summary>
		public const string TypeName = "ToolMKSHiSorbDescription";

		#region Constructors / Finalizer

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolMKSHiSorb"/> class.
		/// </summary>
		/// <param name="dataObject">machine object to be wrapped</param>
		internal ToolMKSHiSorb(MachineObjectData dataObject)
			: base(dataObject)
		{
		}
		#endregion

		/// <summary>
		/// Forces the object given for update to be a specific object type
		/// </summary>
		/// <returns>Returns a object where ModelObject type has been changed</returns>
		public new ToolMKSHiSorb CreateUpdateObject()
		{
			// The method is declared with new, so it applies only when the static type is
			// ToolMKSHiSorb. The result is the base update copy re-wrapped as this type.
			return base.CreateUpdateObject().ToModelObject<ToolMKSHiSorb>();
		}

		/// <summary>
		/// Gets ModelObject metadata.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			// This getter throws if the ModelObject attribute is missing from this class, since
			// [0] assumes it is there. Inherited attributes are not searched.
			get { return ((ModelObjectAttribute)(typeof(ToolMKSHiSorb).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
		}

		/// <summary>
		/// Gets a CalibrationLeftHead parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<Vector> CalibrationLeftHead
		{
			// Each get returns a new accessor bound to this object. The literal is the descriptor
			// key and must not change with the property name.
			get { return (new ParameterAccessor<Vector>(this, "CalibrationLeftHead")); }
		}

		/// <summary>
		/// Gets a CalibrationRightHead parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<Vector> CalibrationRightHead
		{
			get { return (new ParameterAccessor<Vector>(this, "CalibrationRightHead")); }
		}

		/// <summary>
		/// Gets a ReferencePointIdLeftHead parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> ReferencePointIdLeftHead
		{
			get { return (new ParameterAccessor<int>(this, "ReferencePointIdLeftHead")); }
		}

		/// <summary>
		/// Gets a ReferencePointIdRightHead parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> ReferencePointIdRightHead
		{
			get { return (new ParameterAccessor<int>(this, "ReferencePointIdRightHead")); }
		}

		/// <summary>
		/// Gets a Location parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> Location
		{
			get { return (new ParameterAccessor<string>(this, "Location")); }
		}

		/// <summary>
		/// Gets a DisplayLocation parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> DisplayLocation
		{
			get { return (new ParameterAccessor<string>(this, "DisplayLocation")); }
		}

		/// <summary>
		/// Gets a Length parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> Length
		{
			get { return (new ParameterAccessor<double>(this, "Length")); }
		}

		/// <summary>
		/// Gets a MountingPlateThickness parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> MountingPlateThickness
		{
			get { return (new ParameterAccessor<double>(this, "MountingPlateThickness")); }
		}

		/// <summary>
		/// Gets a ToolMapId parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> ToolMapId
		{
			get { return (new ParameterAccessor<int>(this, "ToolMapId")); }
		}

		/// <summary>
		/// Gets a CouplingCount parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> CouplingCount
		{
			get { return (new ParameterAccessor<int>(this, "CouplingCount")); }
		}

		/// <summary>
		/// Gets a ReservedParkSlot parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> ReservedParkSlot
		{
			get { return (new ParameterAccessor<string>(this, "ReservedParkSlot")); }
		}

		/// <summary>
		/// Gets a AdapterType parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> AdapterType
		{
			// The value is a reference to another machine object. AdapterTypeFirstTimeInitialized
			// is a separate bool key and is not set when this is written.
			get { return (new ParameterAccessor<MachineObjectReference>(this, "AdapterType")); }
		}

		/// <summary>
		/// Gets a UseTeachingAdapter parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> UseTeachingAdapter
		{
			// UseTeachingAdapter, TeachingAdapterMounted and TeachingAdapterLength are three
			// independent keys; this class does not tie the length to the mounted flag.
			get { return (new ParameterAccessor<bool>(this, "UseTeachingAdapter")); }
		}

		/// <summary>
		/// Gets a TeachingAdapterMounted parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> TeachingAdapterMounted
		{
			get { return (new ParameterAccessor<bool>(this, "TeachingAdapterMounted")); }
		}

		/// <summary>
		/// Gets a TeachingAdapterLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> TeachingAdapterLength
		{
			get { return (new ParameterAccessor<double>(this, "TeachingAdapterLength")); }
		}

		/// <summary>
		/// Gets a ActuationSpeed parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> ActuationSpeed
		{
			get { return (new ParameterAccessor<double>(this, "ActuationSpeed")); }
		}

		/// <summary>
		/// Gets a MinGripCurrentInward parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> MinGripCurrentInward
		{
			// The inward and outward minimum currents and MaxGripCurrent are separate doubles. No
			// ordering between them is checked here.
			get { return (new ParameterAccessor<double>(this, "MinGripCurrentInward")); }
		}

		/// <summary>
		/// Gets a MinGripCurrentOutward parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> MinGripCurrentOutward
		{
			get { return (new ParameterAccessor<double>(this, "MinGripCurrentOutward")); }
		}

		/// <summary>
		/// Gets a MaxGripCurrent parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> MaxGripCurrent
		{
			get { return (new ParameterAccessor<double>(this, "MaxGripCurrent")); }
		}

		/// <summary>
		/// Gets a HasMagnet parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> HasMagnet
		{
			get { return (new ParameterAccessor<bool>(this, "HasMagnet")); }
		}

		/// <summary>
		/// Gets a SupportsPlungerCalibration parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> SupportsPlungerCalibration
		{
			get { return (new ParameterAccessor<bool>(this, "SupportsPlungerCalibration")); }
		}

		/// <summary>
		/// Gets a HasPlunger parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> HasPlunger
		{
			get { return (new ParameterAccessor<bool>(this, "HasPlunger")); }
		}

		/// <summary>
		/// Gets a InstrumentLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> InstrumentLength
		{
			get { return (new ParameterAccessor<double>(this, "InstrumentLength")); }
		}

		/// <summary>
		/// Gets a AdapterTypeFirstTimeInitialized parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> AdapterTypeFirstTimeInitialized
		{
			get { return (new ParameterAccessor<bool>(this, "AdapterTypeFirstTimeInitialized")); }
		}
	}
}
