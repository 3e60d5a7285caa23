/*
 * Exposes the stored parameters of a fiber tool that also carries the arrow interface, as typed
 * properties over MachineObjectData. Its parameters cover calibration and mounting, stroke and
 * expiry counters, three phase layers, temperature limits, the needle outer diameter and per-head
 * fiber alignment. Every getter creates a new ParameterAccessor from this instance and a literal
 * parameter name, so values live in the underlying data object and are never cached or derived
 * here. Counters and thicknesses that belong together are still separate keys, and nothing in this
 * class keeps them consistent. Instances come only from wrapping a data object, and
 * CreateUpdateObject returns the update object as this type.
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
	/// The description key must stay equal to TypeName, since Metadata reads this attribute back at
	/// run time.
	/// </summary>
	[ModelObject(ModelObjectType.MachineObject, "ToolSPMEArrowDescription")]
	public class ToolSPMEArrow : MachineObjectData, ICalibratable, IClipHolder, IComposite, IHasToolTipType, IMountable, ITool, IToolArrow, IToolFiber, IToolWithSmartInterface
	{
		public const string TypeName = "ToolSPMEArrowDescription";
		
		/// <summary>
		/// Internal: only code in this assembly can wrap a MachineObjectData as this tool, and the
		/// constructor only forwards it to the base.
		/// </summary>
		internal ToolSPMEArrow(MachineObjectData dataObject) : base(dataObject)
		{
		}
		
		/// <summary>
		/// Hides rather than overrides the base method, so the typed conversion through
		/// ToModelObject happens only when the call is made on this type.
		/// </summary>
		public new ToolSPMEArrow CreateUpdateObject()
		{
			 return base.CreateUpdateObject().ToModelObject<ToolSPMEArrow>();
		}
		
		
		/// <summary>
		/// The attribute is fetched by reflection on each read, own attributes only; an empty
		/// result would make [0] throw.
		/// </summary>
		private static ModelObjectAttribute Metadata
		{
		
			get
			{
				return (ModelObjectAttribute)typeof(ToolSPMEArrow).
				GetCustomAttributes(typeof(ModelObjectAttribute), inherit: false)[0];
			}
		}
	
		
		/// <summary>
		/// Left and right head values come in pairs, as calibration vectors here and as reference
		/// point ids below; the literal is the parameter key, and renaming the property leaves it
		/// unchanged.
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
		
		/// <summary>
		/// The penetration depth and phase length are plain doubles with no range checked in this
		/// class.
		/// </summary>
		public ParameterAccessor<double> NeedlePenetrationDepth{
			get{return new ParameterAccessor<double>(this, "NeedlePenetrationDepth");}
		}
		
		public ParameterAccessor<double> PhaseLength{
			get{return new ParameterAccessor<double>(this, "PhaseLength");}
		}
		
		/// <summary>
		/// Obsolete only raises compiler warnings for callers; the FiberLength key is still read
		/// and written.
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
		/// The status is a raw int, with no enum applied here.
		/// </summary>
		public ParameterAccessor<int> SpmeStatus{
			get{return new ParameterAccessor<int>(this, "SpmeStatus");}
		}
		
		/// <summary>
		/// StrokesCount, MaximumStrokesCount, RemainingStrokes and StrokesAboveMaximum are four
		/// separate keys; changing one does not recompute the others here.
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
		/// The expiry values are three separate int keys in the same way, and FirstUsageDate below
		/// is a string with no date parsing.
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
		
		public ParameterAccessor<string> FirstUsageDate{
			get{return new ParameterAccessor<string>(this, "FirstUsageDate");}
		}
		
		public ParameterAccessor<string> Gauge{
			get{return new ParameterAccessor<string>(this, "Gauge");}
		}
		
		/// <summary>
		/// Each of the inner, middle and outer phases pairs a name string with a thickness double.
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
		
		/// <summary>
		/// The minimum and maximum are independent doubles, and TempAboveMax is a stored flag, not
		/// a comparison made here.
		/// </summary>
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
		/// Stored directly; the three layer thicknesses are not added up in this class.
		/// </summary>
		public ParameterAccessor<double> TotalPhaseThickness{
			get{return new ParameterAccessor<double>(this, "TotalPhaseThickness");}
		}
		
		public ParameterAccessor<string> SurfaceAcronyms{
			get{return new ParameterAccessor<string>(this, "SurfaceAcronyms");}
		}
		
		/// <summary>
		/// A reference to another machine object rather than a copy of it.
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
		/// Needle outer diameter, a double key that sits beside the stroke-length limit.
		/// </summary>
		public ParameterAccessor<double> NeedleOutDia{
			get{return new ParameterAccessor<double>(this, "NeedleOutDia");}
		}
		
		/// <summary>
		/// A single alignment double per head, unlike the per-head calibration vectors.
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
