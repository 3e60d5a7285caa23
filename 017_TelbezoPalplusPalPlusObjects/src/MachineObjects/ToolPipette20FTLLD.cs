using System.Xml.XPath;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
     /// <summary>
     /// Registers the pressure-monitored 20 size as its own type, apart from ToolPipette20 and the
     /// 200 sizes.
     /// </summary>
     [ModelObject(ModelObjectType.MachineObject, TypeName)]
     public class ToolPipette20FTLLD: MachineObjectData, ICalibratable, IToolPipette, IPressureMonitoringDeviceHolder, IToolFlipTube, IMountable, ITool, IToolPlungerStrategy
     {

          /// <summary>
          /// Stored type name; it must stay unique among the tool variants so their saved data
          /// stays separate.
          /// </summary>
          public const string TypeName = "ToolPipette20FTLLDDescription";

          #region ModelObject

          /// <summary>
          /// Binds to an existing data object; all accessors below act on its parameters.
          /// </summary>
          internal ToolPipette20FTLLD(MachineObjectData dataObject)
               : base(dataObject)
          {}
  
          /// <summary>
          /// Hides the base method to return a typed ToolPipette20FTLLD.
          /// </summary>
          public new ToolPipette20FTLLD CreateUpdateObject()
          {
               return base.CreateUpdateObject().ToModelObject<ToolPipette20FTLLD>();
          }
  

          /// <summary>
          /// Relies on the ModelObject attribute being present; indexing [0] throws otherwise.
          /// </summary>
          private static ModelObjectAttribute Metadata
          {
               get { return (typeof(ToolPipette20FTLLD)).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } 
          }

          #endregion

          #region | ICalibratable

          /// <summary>
          /// Accessors are rebuilt on each get and located by string name, so names must match the
          /// stored parameters.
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
          /// Each head keeps its own reference point id alongside its calibration vector.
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
               // Read from its own parameter, not derived from the other length values.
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
          /// Gets or sets the IOExtension parameter.
          /// </summary>
          public ParameterAccessor<MachineObjectReference> IOExtension {
               // A reference to a separate machine object; the link only resolves while that
               // object exists.
               get { return new ParameterAccessor<MachineObjectReference>(this, "IOExtension"); }
          }
          /// <summary>
          /// Gets or sets the GasValve parameter.
          /// </summary>
          public ParameterAccessor<MachineObjectReference> GasValve {
               // Like IOExtension, refers to another machine object rather than holding its
               // settings.
               get { return new ParameterAccessor<MachineObjectReference>(this, "GasValve"); }
          }
          /// <summary>
          /// Gets or sets the SuctionSettlingTime parameter.
          /// </summary>
          public ParameterAccessor<double> SuctionSettlingTime {
               // Suction and blowing settling times are separate doubles and never set each other.
               get { return new ParameterAccessor<double>(this, "SuctionSettlingTime"); }
          }
          /// <summary>
          /// Gets or sets the BlowingSettlingTime parameter.
          /// </summary>
          public ParameterAccessor<double> BlowingSettlingTime {
               get { return new ParameterAccessor<double>(this, "BlowingSettlingTime"); }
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
               // Independent of NeedleGuideType; nothing here keeps the two in step.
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
