namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.Mathematics;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// ToolPipette1000FTLLD
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ToolPipette1000FTLLDDescription")]
	public class ToolPipette1000FTLLD : MachineObjectData, ICalibratable, IComposite, IHasToolTipType, IMountable, IPressureMonitoringDeviceHolder, ITool, IToolFlipTube, IToolPipette, IToolPlungerStrategy
	{
		/// <summary>
		/// Type name of machine object
		/// </summary>
		public const string TypeName = "ToolPipette1000FTLLDDescription";

		#region Constructors / Finalizer

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolPipette1000FTLLD"/> class.
		/// </summary>
		/// <param name="dataObject">machine object to be wrapped</param>
		internal ToolPipette1000FTLLD(MachineObjectData dataObject)
			: base(dataObject)
		{
		}
		#endregion

		/// <summary>
		/// Forces the object given for update to be a specific object type
		/// </summary>
		/// <returns>Returns a object where ModelObject type has been changed</returns>
		public new ToolPipette1000FTLLD CreateUpdateObject()
		{
			// The method is declared with new, so it applies only when the static type is
			// ToolPipette1000FTLLD. The result is the base update copy re-wrapped as this type.
			return base.CreateUpdateObject().ToModelObject<ToolPipette1000FTLLD>();
		}

		/// <summary>
		/// Gets ModelObject metadata.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			// This getter throws if the ModelObject attribute is missing from this class. Only the
			// attribute declared on this class is read.
			get { return ((ModelObjectAttribute)(typeof(ToolPipette1000FTLLD).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
		}

		/// <summary>
		/// Gets a CalibrationLeftHead parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<Vector> CalibrationLeftHead
		{
			// Each get builds a fresh accessor bound to this object. The literal is the descriptor
			// key and must match the stored name exactly.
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
		/// Gets a InstrumentLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> InstrumentLength
		{
			get { return (new ParameterAccessor<double>(this, "InstrumentLength")); }
		}

		/// <summary>
		/// Gets a TipAdapterLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> TipAdapterLength
		{
			get { return (new ParameterAccessor<double>(this, "TipAdapterLength")); }
		}

		/// <summary>
		/// Gets a Volume parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> Volume
		{
			get { return (new ParameterAccessor<double>(this, "Volume")); }
		}

		/// <summary>
		/// Gets a ScaleLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> ScaleLength
		{
			get { return (new ParameterAccessor<double>(this, "ScaleLength")); }
		}

		/// <summary>
		/// Gets a BacklashCompensationVolume parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> BacklashCompensationVolume
		{
			get { return (new ParameterAccessor<double>(this, "BacklashCompensationVolume")); }
		}

		/// <summary>
		/// Gets a PlungerZeroPosition parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> PlungerZeroPosition
		{
			get { return (new ParameterAccessor<double>(this, "PlungerZeroPosition")); }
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
		/// Gets a UseSafeApproach parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> UseSafeApproach
		{
			get { return (new ParameterAccessor<bool>(this, "UseSafeApproach")); }
		}

		/// <summary>
		/// Gets a IOExtension parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> IOExtension
		{
			// IOExtension and GasValve hold references to other machine objects, not inline
			// values.
			get { return (new ParameterAccessor<MachineObjectReference>(this, "IOExtension")); }
		}

		/// <summary>
		/// Gets a GasValve parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> GasValve
		{
			get { return (new ParameterAccessor<MachineObjectReference>(this, "GasValve")); }
		}

		/// <summary>
		/// Gets a SuctionSettlingTime parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> SuctionSettlingTime
		{
			// SuctionSettlingTime and BlowingSettlingTime are separate doubles. No relation
			// between them is enforced here.
			get { return (new ParameterAccessor<double>(this, "SuctionSettlingTime")); }
		}

		/// <summary>
		/// Gets a BlowingSettlingTime parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> BlowingSettlingTime
		{
			get { return (new ParameterAccessor<double>(this, "BlowingSettlingTime")); }
		}

		/// <summary>
		/// Gets a NeedleGuideType parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> NeedleGuideType
		{
			// NeedleGuideType and NeedleGuideTypeFacade are distinct int keys that are read and
			// written independently.
			get { return (new ParameterAccessor<int>(this, "NeedleGuideType")); }
		}

		/// <summary>
		/// Gets a NeedleGuideTypeFacade parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> NeedleGuideTypeFacade
		{
			get { return (new ParameterAccessor<int>(this, "NeedleGuideTypeFacade")); }
		}

		/// <summary>
		/// Gets a TipAdapterType parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> TipAdapterType
		{
			get { return (new ParameterAccessor<int>(this, "TipAdapterType")); }
		}
	}
}
