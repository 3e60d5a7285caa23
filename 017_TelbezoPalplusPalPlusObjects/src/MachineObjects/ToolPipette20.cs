using System.Xml.XPath;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
     /// <summary>
     /// Registers the 20 size as its own model object type, distinct from the 200 size, through
     /// TypeName.
     /// </summary>
     [ModelObject(ModelObjectType.MachineObject, TypeName)]
     public class ToolPipette20: MachineObjectData, ICalibratable, IToolPipette, IMountable, ITool, IToolPlungerStrategy
     {

          /// <summary>
          /// Stored type name; changing it detaches the class from data saved under the old name.
          /// </summary>
          public const string TypeName = "ToolPipette20Description";

          #region ModelObject

          /// <summary>
          /// Wraps an existing data object; accessors read and write its parameters.
          /// </summary>
          internal ToolPipette20(MachineObjectData dataObject)
               : base(dataObject)
          {}
  
          /// <summary>
          /// Hides the base method so the caller gets a typed ToolPipette20.
          /// </summary>
          public new ToolPipette20 CreateUpdateObject()
          {
               return base.CreateUpdateObject().ToModelObject<ToolPipette20>();
          }
  

          /// <summary>
          /// Indexing [0] throws if the ModelObject attribute is removed from the class.
          /// </summary>
          private static ModelObjectAttribute Metadata
          {
               get { return (typeof(ToolPipette20)).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } 
          }

          #endregion

          #region | ICalibratable

          /// <summary>
          /// Every get creates a new accessor bound by parameter name, so the name string must
          /// match the stored parameter.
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
          /// Left and right heads each keep their own reference point id next to their calibration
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

          #region | IToolPipette
          /// <summary>
          /// The length of the complete instrument from the robot-end to the tip (needle) exit.
          /// </summary>
          public ParameterAccessor<double> InstrumentLength {
               // Stored on its own; not computed from Length or TipAdapterLength here.
               get { return new ParameterAccessor<double>(this, "InstrumentLength"); }
          }

          /// <summary>
          /// The length of the pipette tip adapter. The tip adapter is the segment between the tip and the robot-tool body.
          /// </summary>
          public ParameterAccessor<double> TipAdapterLength {
               get { return new ParameterAccessor<double>(this, "TipAdapterLength"); }
          }
          /// <summary>
          /// Gets or sets the volume parameter.
          /// </summary>
          public ParameterAccessor<double> Volume {
               get { return new ParameterAccessor<double>(this, "Volume"); }
          }
          /// <summary>
          /// Length of the unit meaning the full travel range of the plunger.
          /// </summary>
          public ParameterAccessor<double> ScaleLength {
               get { return new ParameterAccessor<double>(this, "ScaleLength"); }
          }
          /// <summary>
          /// The volume used for backlash compensation by aspirate moves before the actual aspirate move.
          /// </summary>
          public ParameterAccessor<double> BacklashCompensationVolume {
               // Independent of Volume; changing one does not update the other.
               get { return new ParameterAccessor<double>(this, "BacklashCompensationVolume"); }
          }
          /// <summary>
          /// Gets or sets the PlungerZeroPosition parameter.
          /// </summary>
          public ParameterAccessor<double> PlungerZeroPosition {
               get { return new ParameterAccessor<double>(this, "PlungerZeroPosition"); }
          }
          /// <summary>
          /// Gets or sets the SupportsPlungerCalibration parameter.
          /// </summary>
          public ParameterAccessor<bool> SupportsPlungerCalibration {
               get { return new ParameterAccessor<bool>(this, "SupportsPlungerCalibration"); }
          }
          /// <summary>
          /// Displays if a tool has a plunger or not, having a plunger is a mandatory condition to use the robot for executing movements that are dependent on plunger usage
          /// </summary>
          public ParameterAccessor<bool> HasPlunger {
               get { return new ParameterAccessor<bool>(this, "HasPlunger"); }
          }
          /// <summary>
          /// Gets or sets the UseSafeApproach parameter.
          /// </summary>
          public ParameterAccessor<bool> UseSafeApproach {
               get { return new ParameterAccessor<bool>(this, "UseSafeApproach"); }
          }
          /// <summary>
          /// The tool can have been equipped with a different of guide for the needle. Most guides are interchangeable in such a way that they are useful for different 
          /// types of vials. The guide-type is useful information to the analysis code.
          /// </summary>
          public ParameterAccessor<int> NeedleGuideType {
               get { return new ParameterAccessor<int>(this, "NeedleGuideType"); }
          }
          /// <summary>
          /// Gets or sets the NeedleGuideTypeFacade parameter.
          /// </summary>
          public ParameterAccessor<int> NeedleGuideTypeFacade {
               // Kept apart from NeedleGuideType; both ints are set independently.
               get { return new ParameterAccessor<int>(this, "NeedleGuideTypeFacade"); }
          }
          /// <summary>
          /// Describes the type of the tip adapter, independent from the length parameters. Tip adapters of the same type are compatible.
          /// </summary>
          public ParameterAccessor<int> TipAdapterType {
               get { return new ParameterAccessor<int>(this, "TipAdapterType"); }
          }

          #endregion
     }
}
