using System;
using System.Xml.XPath;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
     /// <summary>
     /// Registers the fibre tool as a model object type; unlike the pipettes it has no
     /// plunger-strategy or pressure interfaces and adds clip-holder and smart-interface data.
     /// </summary>
     [ModelObject(ModelObjectType.MachineObject, TypeName)]
     public class ToolSPME2: MachineObjectData, ICalibratable, IToolFiber, IMountable, ITool, IClipHolder, IToolWithSmartInterface
     {

          /// <summary>
          /// Stored type name for this tool; changing it detaches the class from data saved under
          /// the old name.
          /// </summary>
          public const string TypeName = "ToolSPME2Description";

          #region ModelObject

          /// <summary>
          /// Wraps an existing data object; every accessor reads and writes that object's
          /// parameters.
          /// </summary>
          internal ToolSPME2(MachineObjectData dataObject)
               : base(dataObject)
          {}
  
          /// <summary>
          /// Hides the base method so the caller receives a typed ToolSPME2.
          /// </summary>
          public new ToolSPME2 CreateUpdateObject()
          {
               return base.CreateUpdateObject().ToModelObject<ToolSPME2>();
          }
  

          /// <summary>
          /// Indexing [0] throws if the ModelObject attribute is taken off the class.
          /// </summary>
          private static ModelObjectAttribute Metadata
          {
               get { return (typeof(ToolSPME2)).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } 
          }

          #endregion

          #region | ICalibratable

          /// <summary>
          /// Each get builds a new accessor bound by parameter name, so a rename must match the
          /// stored parameter.
          /// </summary>
          public ParameterAccessor<Vector> CalibrationLeftHead
          {
               get { return new ParameterAccessor<Vector>(this, "CalibrationLeftHead"); }

          }

          public ParameterAccessor<Vector> CalibrationRightHead
          {
               get { return new ParameterAccessor<Vector>(this, "CalibrationRightHead"); }

          }

          /// <summary>
          /// Left and right heads each hold a reference point id paired with their calibration
          /// vector.
          /// </summary>
          public ParameterAccessor<int> ReferencePointIdLeftHead
          {
               get { return new ParameterAccessor<int>(this, "ReferencePointIdLeftHead"); }

          }

          public ParameterAccessor<int> ReferencePointIdRightHead
          {
               get { return new ParameterAccessor<int>(this, "ReferencePointIdRightHead"); }

          }

          #endregion

          #region | IMountable

          public ParameterAccessor<string> Location
          {
               get { return new ParameterAccessor<string>(this, "Location"); }

          }

          public ParameterAccessor<string> DisplayLocation
          {
               get { return new ParameterAccessor<string>(this, "DisplayLocation"); }

          }

          public ParameterAccessor<double> Length
          {
               get { return new ParameterAccessor<double>(this, "Length"); }

          }

          #endregion

          #region | ITool

          public ParameterAccessor<double> MountingPlateThickness
          {
               get { return new ParameterAccessor<double>(this, "MountingPlateThickness"); }

          }

          public ParameterAccessor<int> ToolMapId
          {
               get { return new ParameterAccessor<int>(this, "ToolMapId"); }

          }

          /// <summary>
          /// Held as an int, so the count is bounded by int range.
          /// </summary>
          public ParameterAccessor<int> CouplingCount
          {
               get { return new ParameterAccessor<int>(this, "CouplingCount"); }

          }

          public ParameterAccessor<string> ReservedParkSlot
          {
               get { return new ParameterAccessor<string>(this, "ReservedParkSlot"); }

          }

          #endregion

          #region | IToolFiber

          /// <summary>
          /// Gets or sets the NeedlePenetrationDepth parameter.
          /// </summary>
          public ParameterAccessor<double> NeedlePenetrationDepth {
               get { return new ParameterAccessor<double>(this, "NeedlePenetrationDepth"); }
          }
          /// <summary>
          /// Gets or sets the PhaseLength parameter.
          /// </summary>
          public ParameterAccessor<double> PhaseLength {
               get { return new ParameterAccessor<double>(this, "PhaseLength"); }
          }
          /// <summary>
          ///  Gets or sets the FiberLength parameter.
          /// </summary>
          [Obsolete]
          public ParameterAccessor<double> FiberLength {
               // Marked Obsolete, so callers compiling against it get a warning, but it still
               // reads and writes the stored FiberLength parameter.
               get { return new ParameterAccessor<double>(this, "FiberLength"); }
          }
          /// <summary>
          /// Gets or sets the NeedleGuideType parameter.
          /// </summary>
          public ParameterAccessor<int> NeedleGuideType {
               get { return new ParameterAccessor<int>(this, "NeedleGuideType"); }
          }
          /// <summary>
          /// Gets or sets the ProductNumber parameter.
          /// </summary>
          public ParameterAccessor<string> ProductNumber {
               // Held as free text; nothing here checks its format.
               get { return new ParameterAccessor<string>(this, "ProductNumber"); }
          }
          /// <summary>
          /// Gets or sets the IsNeedleExchangeable parameter.
          /// </summary>
          public ParameterAccessor<bool> IsNeedleExchangeable {
               get { return new ParameterAccessor<bool>(this, "IsNeedleExchangeable"); }
          }

          #endregion

          #region | IToolWithSmartInterface

          /// <summary>
          /// Gets or sets the SpmeStatus parameter.
          /// </summary>
          public ParameterAccessor<int> SpmeStatus {
               get { return new ParameterAccessor<int>(this, "SpmeStatus"); }
          }
          /// <summary>
          /// Gets or sets the StrokesCount parameter.
          /// </summary>
          public ParameterAccessor<int> StrokesCount {
               // StrokesCount, MaximumStrokesCount, RemainingStrokes and StrokesAboveMaximum are
               // four separately stored ints; none is computed from the others here, so writing
               // one leaves the rest as they were.
               get { return new ParameterAccessor<int>(this, "StrokesCount"); }
          }
          /// <summary>
          /// Gets or sets the MaximumStrokesCount parameter.
          /// </summary>
          public ParameterAccessor<int> MaximumStrokesCount {
               get { return new ParameterAccessor<int>(this, "MaximumStrokesCount"); }
          }
          /// <summary>
          /// Gets or sets the RemainingStrokes parameter.
          /// </summary>
          public ParameterAccessor<int> RemainingStrokes {
               get { return new ParameterAccessor<int>(this, "RemainingStrokes"); }
          }
          /// <summary>
          /// Gets or sets the StrokesAboveMaximum parameter.
          /// </summary>
          public ParameterAccessor<int> StrokesAboveMaximum {
               get { return new ParameterAccessor<int>(this, "StrokesAboveMaximum"); }
          }
          /// <summary>
          /// Gets or sets the ExpiryDuration parameter.
          /// </summary>
          public ParameterAccessor<int> ExpiryDuration {
               // ExpiryDuration, DaysTillExpiry and ExpiredDays are stored independently; this
               // class does not keep them consistent with each other or with FirstUsageDate.
               get { return new ParameterAccessor<int>(this, "ExpiryDuration"); }
          }
          /// <summary>
          /// Gets or sets the DaysTillExpiry parameter.
          /// </summary>
          public ParameterAccessor<int> DaysTillExpiry {
               get { return new ParameterAccessor<int>(this, "DaysTillExpiry"); }
          }
          /// <summary>
          /// Gets or sets the ExpiredDays parameter.
          /// </summary>
          public ParameterAccessor<int> ExpiredDays {
               get { return new ParameterAccessor<int>(this, "ExpiredDays"); }
          }
          /// <summary>
          /// Gets or sets the FirstUsageDate parameter.
          /// </summary>
          public ParameterAccessor<string> FirstUsageDate {
               // Kept as a string rather than a date type, so any parsing and format checking
               // happen outside this class.
               get { return new ParameterAccessor<string>(this, "FirstUsageDate"); }
          }
          /// <summary>
          /// Gets or sets the Gauge parameter.
          /// </summary>
          public ParameterAccessor<string> Gauge {
               get { return new ParameterAccessor<string>(this, "Gauge"); }
          }
          /// <summary>
          /// Gets or sets the InnerPhase parameter.
          /// </summary>
          public ParameterAccessor<string> InnerPhase {
               get { return new ParameterAccessor<string>(this, "InnerPhase"); }
          }
          /// <summary>
          /// Gets or sets the InnerPhaseThickness parameter.
          /// </summary>
          public ParameterAccessor<double> InnerPhaseThickness {
               // Inner, middle and outer phase thicknesses are stored apart from
               // TotalPhaseThickness; the total is not summed from them here.
               get { return new ParameterAccessor<double>(this, "InnerPhaseThickness"); }
          }
          /// <summary>
          /// Gets or sets the MiddlePhase parameter.
          /// </summary>
          public ParameterAccessor<string> MiddlePhase {
               get { return new ParameterAccessor<string>(this, "MiddlePhase"); }
          }
          /// <summary>
          /// Gets or sets the MiddlePhaseThickness parameter.
          /// </summary>
          public ParameterAccessor<double> MiddlePhaseThickness {
               get { return new ParameterAccessor<double>(this, "MiddlePhaseThickness"); }
          }
          /// <summary>
          /// Gets or sets the OuterPhase parameter.
          /// </summary>
          public ParameterAccessor<string> OuterPhase {
               get { return new ParameterAccessor<string>(this, "OuterPhase"); }
          }
          /// <summary>
          /// Gets or sets the OuterPhaseThickness parameter.
          /// </summary>
          public ParameterAccessor<double> OuterPhaseThickness {
               get { return new ParameterAccessor<double>(this, "OuterPhaseThickness"); }
          }
          /// <summary>
          /// Gets or sets the CondTempMin parameter.
          /// </summary>
          public ParameterAccessor<double> CondTempMin {
               // The minimum and maximum are separate doubles; nothing here enforces that the
               // minimum stays below the maximum.
               get { return new ParameterAccessor<double>(this, "CondTempMin"); }
          }
          /// <summary>
          /// Gets or sets the CondTempMax parameter.
          /// </summary>
          public ParameterAccessor<double> CondTempMax {
               get { return new ParameterAccessor<double>(this, "CondTempMax"); }
          }
          /// <summary>
          /// Gets or sets the TempAboveMax parameter.
          /// </summary>
          public ParameterAccessor<bool> TempAboveMax {
               // A stored flag, not computed from CondTempMax in this class.
               get { return new ParameterAccessor<bool>(this, "TempAboveMax"); }
          }
          /// <summary>
          /// Gets or sets the UserDescription1 parameter.
          /// </summary>
          public ParameterAccessor<string> UserDescription1 {
               get { return new ParameterAccessor<string>(this, "UserDescription1"); }
          }
          /// <summary>
          /// Gets or sets the UserDescription2 parameter.
          /// </summary>
          public ParameterAccessor<string> UserDescription2 {
               get { return new ParameterAccessor<string>(this, "UserDescription2"); }
          }
          /// <summary>
          /// Gets or sets the WearLevel parameter.
          /// </summary>
          public ParameterAccessor<double> WearLevel {
               // Stored as a double with no range enforced here.
               get { return new ParameterAccessor<double>(this, "WearLevel"); }
          }
          /// <summary>
          /// Gets or sets the TotalPhaseThickness parameter.
          /// </summary>
          public ParameterAccessor<double> TotalPhaseThickness {
               get { return new ParameterAccessor<double>(this, "TotalPhaseThickness"); }
          }
          /// <summary>
          /// Gets or sets the SurfaceAcronyms parameter.
          /// </summary>
          public ParameterAccessor<string> SurfaceAcronyms {
               get { return new ParameterAccessor<string>(this, "SurfaceAcronyms"); }
          }
          /// <summary>
          /// Gets or sets the SyringeType parameter.
          /// </summary>
          public ParameterAccessor<MachineObjectReference> SyringeType {
               // Refers to another machine object rather than holding syringe data, so it resolves
               // only while that object exists.
               get { return new ParameterAccessor<MachineObjectReference>(this, "SyringeType"); }
          }
          /// <summary>
          /// Gets or sets the InstrumentLength parameter.
          /// </summary>
          public ParameterAccessor<double> InstrumentLength {
               // Unlike the pipettes, this tool declares InstrumentLength in its smart-interface
               // group, while FiberLength above remains as an obsolete separate parameter.
               get { return new ParameterAccessor<double>(this, "InstrumentLength"); }
          }
          /// <summary>
          /// Gets or sets the FiberExposureDirection parameter.
          /// </summary>
          public ParameterAccessor<int> FiberExposureDirection {
               // An int code; its meaning is defined outside this class.
               get { return new ParameterAccessor<int>(this, "FiberExposureDirection"); }
          }
          /// <summary>
          /// Gets or sets the NeedsFiberProtection parameter.
          /// </summary>
          public ParameterAccessor<bool> NeedsFiberProtection {
               get { return new ParameterAccessor<bool>(this, "NeedsFiberProtection"); }
          }
          /// <summary>
          /// Gets or sets the NeedsFiberAlignment parameter.
          /// </summary>
          public ParameterAccessor<bool> NeedsFiberAlignment {
               get { return new ParameterAccessor<bool>(this, "NeedsFiberAlignment"); }
          }
          /// <summary>
          /// Gets or sets the MaxPlungerStrokeLength parameter.
          /// </summary>
          public ParameterAccessor<double> MaxPlungerStrokeLength {
               get { return new ParameterAccessor<double>(this, "MaxPlungerStrokeLength"); }
          }
          /// <summary>
          /// Gets or sets the FiberAlignmentLeftHead parameter.
          /// </summary>
          public ParameterAccessor<double> FiberAlignmentLeftHead {
               // The left and right head alignments are two independent values and are kept apart
               // from the CalibrationLeftHead and CalibrationRightHead vectors.
               get { return new ParameterAccessor<double>(this, "FiberAlignmentLeftHead"); }
          }
          /// <summary>
          /// Gets or sets the FiberAlignmentRightHead parameter.
          /// </summary>
          public ParameterAccessor<double> FiberAlignmentRightHead {
               get { return new ParameterAccessor<double>(this, "FiberAlignmentRightHead"); }
          }
          /// <summary>
          /// Gets or sets the StandbyPositionOffset parameter.
          /// </summary>
          public ParameterAccessor<double> StandbyPositionOffset {
               get { return new ParameterAccessor<double>(this, "StandbyPositionOffset"); }
          }

          #endregion
     }
}
