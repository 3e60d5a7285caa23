/*
 * Exposes the stored parameters of one fiber-type tool as typed properties over MachineObjectData.
 * It covers calibration and mounting values, stroke and expiry counters, three phase layers with
 * thicknesses, conditioning temperature limits, and per-head fiber alignment. Every getter builds
 * a new ParameterAccessor from this instance and a fixed parameter name, so nothing is cached or
 * computed here. Related values such as stroke counts, expiry days and phase thicknesses are
 * separate parameters, and this class does no arithmetic between them. Instances are created only
 * by wrapping an existing data object, and CreateUpdateObject returns the update object as this
 * same type.
 */
using System;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusObjects.MachineObjects;
using Telbezo.Palplus.PalPlusApi;
using System.Reflection;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
	/// <summary>
	/// The description key here repeats TypeName exactly; Metadata reads this attribute at run
	/// time, so the two strings have to change together.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ToolSPMEDescription")]
	public class ToolSPME : MachineObjectData, ICalibratable, IClipHolder, IComposite, IHasToolTipType, IMountable, ITool, IToolFiber, IToolWithSmartInterface
	{
		public const string TypeName = "ToolSPMEDescription";
		
		/// <summary>
		/// Internal, so only this assembly can wrap a MachineObjectData as this type; the data
		/// object goes straight to the base.
		/// </summary>
		internal ToolSPME(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// The new modifier hides the base method: callers holding a MachineObjectData reference
		/// get the base, untyped result, and only calls on this type run the ToModelObject
		/// conversion.
		/// </summary>
		public new ToolSPME CreateUpdateObject()
		{
			 return base.CreateUpdateObject().ToModelObject<ToolSPME>();
		}
		
		
		/// <summary>
		/// Looks the attribute up by reflection on every access, ignoring inherited attributes;
		/// with no ModelObject attribute the array would be empty and [0] would throw.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
		
			get
			{
				return (ModelObjectAttribute)typeof(ToolSPME).
				GetCustomAttributes(typeof(ModelObjectAttribute), inherit: false)[0];
			}
		}
	
		
		/// <summary>
		/// Calibration is stored as a Vector per head, while the fiber alignment values further
		/// down are single doubles per head.
		/// </summary>
		public ParameterAccessor<Vector> CalibrationLeftHead{
			get{return new ParameterAccessor<Vector>(this, "CalibrationLeftHead");}
		}
		
		public ParameterAccessor<Vector> CalibrationRightHead{
			get{return new ParameterAccessor<Vector>(this, "CalibrationRightHead");}
		}
		
		public ParameterAccessor<int> ReferencePointIdLeftHead{
			get{return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead");}
		}
		
		public ParameterAccessor<int> ReferencePointIdRightHead{
			get{return new ParameterAccessor<int>(this, "ReferencePointIdRightHead");}
		}
		
		public ParameterAccessor<string> Location{
			get{return new ParameterAccessor<string>(this, "Location");}
		}
		
		public ParameterAccessor<string> DisplayLocation{
			get{return new ParameterAccessor<string>(this, "DisplayLocation");}
		}
		
		public ParameterAccessor<double> Length{
			get{return new ParameterAccessor<double>(this, "Length");}
		}
		
		public ParameterAccessor<double> MountingPlateThickness{
			get{return new ParameterAccessor<double>(this, "MountingPlateThickness");}
		}
		
		public ParameterAccessor<int> ToolMapId{
			get{return new ParameterAccessor<int>(this, "ToolMapId");}
		}
		
		public ParameterAccessor<int> CouplingCount{
			get{return new ParameterAccessor<int>(this, "CouplingCount");}
		}
		
		public ParameterAccessor<string> ReservedParkSlot{
			get{return new ParameterAccessor<string>(this, "ReservedParkSlot");}
		}
		
		public ParameterAccessor<double> NeedlePenetrationDepth{
			get{return new ParameterAccessor<double>(this, "NeedlePenetrationDepth");}
		}
		
		/// <summary>
		/// PhaseLength sits next to the obsolete FiberLength, and both read their own separate
		/// parameter keys.
		/// </summary>
		public ParameterAccessor<double> PhaseLength{
			get{return new ParameterAccessor<double>(this, "PhaseLength");}
		}
		
		/// <summary>
		/// Obsolete only makes the compiler warn at call sites; the getter still binds to the
		/// FiberLength parameter.
		/// </summary>
		[Obsolete]
		public ParameterAccessor<double> FiberLength{
			get{return new ParameterAccessor<double>(this, "FiberLength");}
		}
		
		public ParameterAccessor<int> NeedleGuideType{
			get{return new ParameterAccessor<int>(this, "NeedleGuideType");}
		}
		
		public ParameterAccessor<string> ProductNumber{
			get{return new ParameterAccessor<string>(this, "ProductNumber");}
		}
		
		public ParameterAccessor<bool> IsNeedleExchangeable{
			get{return new ParameterAccessor<bool>(this, "IsNeedleExchangeable");}
		}
		
		/// <summary>
		/// The status is exposed as a plain int; no enum or mapping is applied in this class.
		/// </summary>
		public ParameterAccessor<int> SpmeStatus{
			get{return new ParameterAccessor<int>(this, "SpmeStatus");}
		}
		
		/// <summary>
		/// StrokesCount, MaximumStrokesCount, RemainingStrokes and StrokesAboveMaximum are four
		/// independent parameters, so setting the count here does not update the remaining or
		/// above-maximum values.
		/// </summary>
		public ParameterAccessor<int> StrokesCount{
			get{return new ParameterAccessor<int>(this, "StrokesCount");}
		}
		
		public ParameterAccessor<int> MaximumStrokesCount{
			get{return new ParameterAccessor<int>(this, "MaximumStrokesCount");}
		}
		
		public ParameterAccessor<int> RemainingStrokes{
			get{return new ParameterAccessor<int>(this, "RemainingStrokes");}
		}
		 //exactDataType of RemainingStrokes is Int
		
		public ParameterAccessor<int> StrokesAboveMaximum{
			get{return new ParameterAccessor<int>(this, "StrokesAboveMaximum");}
		}
		
		/// <summary>
		/// Expiry is likewise split into ExpiryDuration, DaysTillExpiry and ExpiredDays, each an
		/// int parameter read on its own.
		/// </summary>
		public ParameterAccessor<int> ExpiryDuration{
			get{return new ParameterAccessor<int>(this, "ExpiryDuration");}
		}
		
		public ParameterAccessor<int> DaysTillExpiry{
			get{return new ParameterAccessor<int>(this, "DaysTillExpiry");}
		}
		 //exactDataType of DaysTillExpiry is Int
		
		public ParameterAccessor<int> ExpiredDays{
			get{return new ParameterAccessor<int>(this, "ExpiredDays");}
		}
		
		/// <summary>
		/// The date is held as a string, so no date parsing or validation takes place here.
		/// </summary>
		public ParameterAccessor<string> FirstUsageDate{
			get{return new ParameterAccessor<string>(this, "FirstUsageDate");}
		}
		
		public ParameterAccessor<string> Gauge{
			get{return new ParameterAccessor<string>(this, "Gauge");}
		}
		
		/// <summary>
		/// Each of the three phase layers has a name string followed by a double thickness
		/// parameter.
		/// </summary>
		public ParameterAccessor<string> InnerPhase{
			get{return new ParameterAccessor<string>(this, "InnerPhase");}
		}
		
		public ParameterAccessor<double> InnerPhaseThickness{
			get{return new ParameterAccessor<double>(this, "InnerPhaseThickness");}
		}
		
		public ParameterAccessor<string> MiddlePhase{
			get{return new ParameterAccessor<string>(this, "MiddlePhase");}
		}
		
		public ParameterAccessor<double> MiddlePhaseThickness{
			get{return new ParameterAccessor<double>(this, "MiddlePhaseThickness");}
		}
		
		public ParameterAccessor<string> OuterPhase{
			get{return new ParameterAccessor<string>(this, "OuterPhase");}
		}
		
		public ParameterAccessor<double> OuterPhaseThickness{
			get{return new ParameterAccessor<double>(this, "OuterPhaseThickness");}
		}
		
		public ParameterAccessor<double> CondTempMin{
			get{return new ParameterAccessor<double>(this, "CondTempMin");}
		}
		
		public ParameterAccessor<double> CondTempMax{
			get{return new ParameterAccessor<double>(this, "CondTempMax");}
		}
		
		public ParameterAccessor<bool> TempAboveMax{
			get{return new ParameterAccessor<bool>(this, "TempAboveMax");}
		}
		
		public ParameterAccessor<string> UserDescription1{
			get{return new ParameterAccessor<string>(this, "UserDescription1");}
		}
		
		public ParameterAccessor<string> UserDescription2{
			get{return new ParameterAccessor<string>(this, "UserDescription2");}
		}
		
		public ParameterAccessor<double> WearLevel{
			get{return new ParameterAccessor<double>(this, "WearLevel");}
		}
		
		/// <summary>
		/// A stored parameter of its own; the inner, middle and outer thicknesses are not summed
		/// here.
		/// </summary>
		public ParameterAccessor<double> TotalPhaseThickness{
			get{return new ParameterAccessor<double>(this, "TotalPhaseThickness");}
		}
		
		public ParameterAccessor<string> SurfaceAcronyms{
			get{return new ParameterAccessor<string>(this, "SurfaceAcronyms");}
		}
		
		/// <summary>
		/// Holds a reference to another machine object, not an embedded copy.
		/// </summary>
		public ParameterAccessor<MachineObjectReference> SyringeType{
			get{return new ParameterAccessor<MachineObjectReference>(this, "SyringeType");}
		}
		
		public ParameterAccessor<double> InstrumentLength{
			get{return new ParameterAccessor<double>(this, "InstrumentLength");}
		}
		
		public ParameterAccessor<int> FiberExposureDirection{
			get{return new ParameterAccessor<int>(this, "FiberExposureDirection");}
		}
		
		public ParameterAccessor<bool> NeedsFiberProtection{
			get{return new ParameterAccessor<bool>(this, "NeedsFiberProtection");}
		}
		
		public ParameterAccessor<bool> NeedsFiberAlignment{
			get{return new ParameterAccessor<bool>(this, "NeedsFiberAlignment");}
		}
		
		public ParameterAccessor<double> MaxPlungerStrokeLength{
			get{return new ParameterAccessor<double>(this, "MaxPlungerStrokeLength");}
		}
		
		/// <summary>
		/// One alignment double per head, paired with the per-head calibration vectors above.
		/// </summary>
		public ParameterAccessor<double> FiberAlignmentLeftHead{
			get{return new ParameterAccessor<double>(this, "FiberAlignmentLeftHead");}
		}
		
		public ParameterAccessor<double> FiberAlignmentRightHead{
			get{return new ParameterAccessor<double>(this, "FiberAlignmentRightHead");}
		}
		
		public ParameterAccessor<double> StandbyPositionOffset{
			get{return new ParameterAccessor<double>(this, "StandbyPositionOffset");}
		}
		
	}
}
