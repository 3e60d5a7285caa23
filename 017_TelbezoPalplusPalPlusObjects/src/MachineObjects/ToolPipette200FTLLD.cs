using System.Xml.XPath;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects {
     /// <summary>
     /// Registers this pressure-monitored variant as its own model object type, separate from
     /// ToolPipette200, through TypeName.
     /// </summary>
     [ModelObject(ModelObjectType.MachineObject, TypeName)]
     public class ToolPipette200FTLLD: MachineObjectData, ICalibratable, IToolPipette, IPressureMonitoringDeviceHolder, IToolFlipTube, IMountable, ITool, IToolPlungerStrategy
     {

          /// <summary>
          /// Stored type name; it differs from the plain pipette's, so the two variants never share
          /// saved data.
          /// </summary>
          public const string TypeName = "ToolPipette200FTLLDDescription";

          #region ModelObject

          /// <summary>
          /// Binds to the existing data object; all accessors operate on its parameters.
          /// </summary>
          internal ToolPipette200FTLLD(MachineObjectData dataObject)
               : base(dataObject)
          {}
  
          /// <summary>
          /// Hides the base method to return the typed ToolPipette200FTLLD.
          /// </summary>
          public new ToolPipette200FTLLD CreateUpdateObject()
          {
               return base.CreateUpdateObject().ToModelObject<ToolPipette200FTLLD>();
          }
  

          /// <summary>
          /// Indexing [0] assumes the ModelObject attribute stays on the class; without it this
          /// getter throws.
          /// </summary>
          private static ModelObjectAttribute Metadata
          {
               get { return (typeof(ToolPipette200FTLLD)).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute; } 
          }

          #endregion

          #region | ICalibratable

          /// <summary>
          /// Accessors are recreated on every get and found by string name, so names must match the
          /// stored parameters exactly.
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
          /// Reference point ids are kept per head alongside that head's calibration vector.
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
               // Read from its own parameter; nothing here derives it from Length or
               // TipAdapterLength.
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
               // Refers to another machine object rather than holding its data, so that object
               // must exist under the referenced identity for the link to resolve.
               get { return new ParameterAccessor<MachineObjectReference>(this, "IOExtension"); }
          }
          /// <summary>
          /// Gets or sets the GasValve parameter.
          /// </summary>
          public ParameterAccessor<MachineObjectReference> GasValve {
               // Like IOExtension, a reference to a separate machine object rather than an
               // embedded value.
               get { return new ParameterAccessor<MachineObjectReference>(this, "GasValve"); }
          }
          /// <summary>
          /// Gets or sets the SuctionSettlingTime parameter.
          /// </summary>
          public ParameterAccessor<double> SuctionSettlingTime {
               // The suction and blowing settling times are two independent doubles; setting one
               // leaves the other unchanged.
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
               // Kept separate from NeedleGuideType; the two are not synchronised here.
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
