namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	using System;
	using Telbezo.Palplus.Base;
	using Telbezo.Palplus.Base.Mathematics;
	using Telbezo.Palplus.Base.ParameterFramework;
	using Telbezo.Palplus.PalPlusApi;

	/// <summary>
	/// ToolLiquidGSTGrpD8_85
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ToolLiquidGSTGrpD8_85Description")]
	public class ToolLiquidGSTGrpD8_85 : MachineObjectData, ICalibratable, IClipHolder, IComposite, IHasToolTipType, IMountable, ITool, IToolFluid, IToolGripper, IToolGSTGripper, IToolLiquid, IToolPlungerStrategy, IToolWithSmartInterface
	{
		/// <summary>
		/// Type name of machine object
		/// </summary>
		public const string TypeName = "ToolLiquidGSTGrpD8_85Description";

		#region Constructors / Finalizer

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolLiquidGSTGrpD8_85"/> class.
		/// </summary>
		/// <param name="dataObject">machine object to be wrapped</param>
		internal ToolLiquidGSTGrpD8_85(MachineObjectData dataObject)
			: base(dataObject)
		{
		}
		#endregion

		/// <summary>
		/// Forces the object given for update to be a specific object type
		/// </summary>
		/// <returns>Returns a object where ModelObject type has been changed</returns>
		public new ToolLiquidGSTGrpD8_85 CreateUpdateObject()
		{
			// The base call builds the update copy and ToModelObject re-wraps it as this type.
			// Because the method is declared with new, it is chosen only when the static type is
			// ToolLiquidGSTGrpD8_85; through a MachineObjectData reference the base
			// CreateUpdateObject runs instead.
			return base.CreateUpdateObject().ToModelObject<ToolLiquidGSTGrpD8_85>();
		}

		/// <summary>
		/// Gets ModelObject metadata.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
			// Index [0] assumes the ModelObject attribute on this class is present; without it
			// this getter throws. Passing false reads only the attribute declared on this class.
			get { return ((ModelObjectAttribute)(typeof(ToolLiquidGSTGrpD8_85).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0])); }
		}

		/// <summary>
		/// Gets a CalibrationLeftHead parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<Vector> CalibrationLeftHead
		{
			// Each get creates a fresh accessor bound to this object. The string literal is the
			// lookup key, so it must stay equal to the descriptor name even if the property is
			// renamed.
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
			// The generic argument must match the descriptor's type for this name; int here.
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
			// Length, NeedleLength, ScaleLength and InstrumentLength are separate keys; this class
			// does not relate them.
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
		/// Gets a Volume parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> Volume
		{
			get { return (new ParameterAccessor<double>(this, "Volume")); }
		}

		/// <summary>
		/// Gets a Gauge parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> Gauge
		{
			get { return (new ParameterAccessor<string>(this, "Gauge")); }
		}

		/// <summary>
		/// Gets a NeedleLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> NeedleLength
		{
			get { return (new ParameterAccessor<double>(this, "NeedleLength")); }
		}

		/// <summary>
		/// Gets a PointStyle parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> PointStyle
		{
			get { return (new ParameterAccessor<string>(this, "PointStyle")); }
		}

		/// <summary>
		/// Gets a ScaleLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> ScaleLength
		{
			get { return (new ParameterAccessor<double>(this, "ScaleLength")); }
		}

		/// <summary>
		/// Gets a NeedleGuideType parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> NeedleGuideType
		{
			get { return (new ParameterAccessor<int>(this, "NeedleGuideType")); }
		}

		/// <summary>
		/// Gets a ProductNumber parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> ProductNumber
		{
			get { return (new ParameterAccessor<string>(this, "ProductNumber")); }
		}

		/// <summary>
		/// Gets a SyringeStatus parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> SyringeStatus
		{
			// SyringeStatus and Status are distinct descriptor names.
			get { return (new ParameterAccessor<int>(this, "SyringeStatus")); }
		}

		/// <summary>
		/// Gets a PlungerTip parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> PlungerTip
		{
			get { return (new ParameterAccessor<string>(this, "PlungerTip")); }
		}

		/// <summary>
		/// Gets a BodyType parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> BodyType
		{
			get { return (new ParameterAccessor<int>(this, "BodyType")); }
		}

		/// <summary>
		/// Gets a StrokesCount parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> StrokesCount
		{
			// The four stroke counters are independent keys; writing one here does not update the
			// others.
			get { return (new ParameterAccessor<int>(this, "StrokesCount")); }
		}

		/// <summary>
		/// Gets a MaximumStrokesCount parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> MaximumStrokesCount
		{
			get { return (new ParameterAccessor<int>(this, "MaximumStrokesCount")); }
		}

		/// <summary>
		/// Gets a RemainingStrokes parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> RemainingStrokes
		{
			get { return (new ParameterAccessor<int>(this, "RemainingStrokes")); }
		}

		/// <summary>
		/// Gets a StrokesAboveMaximum parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> StrokesAboveMaximum
		{
			get { return (new ParameterAccessor<int>(this, "StrokesAboveMaximum")); }
		}

		/// <summary>
		/// Gets a ExpiryDuration parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> ExpiryDuration
		{
			// ExpiryDuration, DaysTillExpiry and ExpiredDays are read separately, with no
			// computation between them in this class.
			get { return (new ParameterAccessor<int>(this, "ExpiryDuration")); }
		}

		/// <summary>
		/// Gets a DaysTillExpiry parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> DaysTillExpiry
		{
			get { return (new ParameterAccessor<int>(this, "DaysTillExpiry")); }
		}

		/// <summary>
		/// Gets a ExpiredDays parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> ExpiredDays
		{
			get { return (new ParameterAccessor<int>(this, "ExpiredDays")); }
		}

		/// <summary>
		/// Gets a FirstUsageDate parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> FirstUsageDate
		{
			// The value is stored as a string, so no date parsing happens here.
			get { return (new ParameterAccessor<string>(this, "FirstUsageDate")); }
		}

		/// <summary>
		/// Gets a UserDescription1 parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> UserDescription1
		{
			get { return (new ParameterAccessor<string>(this, "UserDescription1")); }
		}

		/// <summary>
		/// Gets a UserDescription2 parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<string> UserDescription2
		{
			get { return (new ParameterAccessor<string>(this, "UserDescription2")); }
		}

		/// <summary>
		/// Gets a IsNeedleExchangeable parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<bool> IsNeedleExchangeable
		{
			get { return (new ParameterAccessor<bool>(this, "IsNeedleExchangeable")); }
		}

		/// <summary>
		/// Gets a WearLevel parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> WearLevel
		{
			get { return (new ParameterAccessor<double>(this, "WearLevel")); }
		}

		/// <summary>
		/// Gets a ReleaseBurstForce parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> ReleaseBurstForce
		{
			get { return (new ParameterAccessor<double>(this, "ReleaseBurstForce")); }
		}

		/// <summary>
		/// Gets a ReleaseBurstDuration parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> ReleaseBurstDuration
		{
			get { return (new ParameterAccessor<double>(this, "ReleaseBurstDuration")); }
		}

		/// <summary>
		/// Gets a ReleaseForce parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> ReleaseForce
		{
			get { return (new ParameterAccessor<double>(this, "ReleaseForce")); }
		}

		/// <summary>
		/// Gets a Status parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<int> Status
		{
			get { return (new ParameterAccessor<int>(this, "Status")); }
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
		/// Gets a SyringeType parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> SyringeType
		{
			// The value is a reference to another machine object rather than an inline value.
			get { return (new ParameterAccessor<MachineObjectReference>(this, "SyringeType")); }
		}

		/// <summary>
		/// Gets a InstrumentLength parameter accessor using the parameter descriptor name as key.
		/// </summary>
		public ParameterAccessor<double> InstrumentLength
		{
			get { return (new ParameterAccessor<double>(this, "InstrumentLength")); }
		}
	}
}
