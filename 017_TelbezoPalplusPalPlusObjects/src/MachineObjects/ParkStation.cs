using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class ParkStation
  /// <summary>
  ///  ParkStation representation of device: A two slot tool parking station, where each slot can accept either a One-Click injector or FiberProtection tunnel. This Parkstation has the same meaning as a ToolParkingUnit
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class ParkStation : MachineObjectData, IActiveParkStation, IMachineObjectData, IParameterContainer, IXmlSerializable, IParkStation, IComposite, IObstacle, IPalBusObject
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "ParkStationDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; its parameter set matches ParkStation2SlotsGantry.
    /// </summary>
    internal ParkStation(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.ParkStation">The writable copy of this Machine Object.</returns>
    public ParkStation CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<ParkStation>();
    }
    #endregion


    #region Parameters
    /// <summary>
    ///  The type of data object behind this object wrapper
    /// </summary>
    private static ModelObjectAttribute Metadata
    {
      get
      {
        // Index zero throws if the ModelObject attribute is missing from this class.
        return typeof(ParkStation).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    /// <summary>
    ///   Device controller error mapped into Pal error number
    /// </summary>
    public ParameterAccessor<Int32> DeviceError
    {
      get
      {
        // These device parameters report controller error and state; read them as reported values.
        return new ParameterAccessor<Int32>(this, "DeviceError");
      }
    }

    /// <summary>
    ///   Device controller error mapped into Pal error name
    /// </summary>
    public ParameterAccessor<String> DeviceErrorName
    {
      get
      {
        return new ParameterAccessor<String>(this, "DeviceErrorName");
      }
    }

    /// <summary>
    ///   Device controller state mapped into Pal device state
    /// </summary>
    public ParameterAccessor<Int32> DeviceState
    {
      get
      {
        return new ParameterAccessor<Int32>(this, "DeviceState");
      }
    }

    /// <summary>
    ///   The Write Map Id of the Device
    /// </summary>
    public ParameterAccessor<Int32> DeviceWriteMapId
    {
      get
      {
        return new ParameterAccessor<Int32>(this, "DeviceWriteMapId");
      }
    }

    /// <summary>
    ///   Read and Write Access to EEProm on the tool installed into the Park Slot beneath the ParkStation
    /// </summary>
    public ParameterAccessor<Boolean> ToolEepromAccess
    {
      get
      {
        // Grants read and write access to the memory of the tool sitting in the slot below this
        // station.
        return new ParameterAccessor<Boolean>(this, "ToolEepromAccess");
      }
    }

    /// <summary>
    ///   The write map of the tool installed into the Park Slot beneath the ParkStation
    /// </summary>
    public ParameterAccessor<Int32> ToolWriteMapId
    {
      get
      {
        // The write map belongs to the installed tool, kept apart from DeviceWriteMapId for the
        // station itself.
        return new ParameterAccessor<Int32>(this, "ToolWriteMapId");
      }
    }
    #endregion
  }
  #endregion
}
