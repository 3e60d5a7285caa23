using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class ParkSlot
  /// <summary>
  /// TypeName ties this class to its description entry.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class ParkSlot : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, IDataPublisher, IParkSlot
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "ParkSlotDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; no extra state is kept.
    /// </summary>
    internal ParkSlot(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.ParkSlot">The writable copy of this Machine Object.</returns>
    public ParkSlot CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<ParkSlot>();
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
        return typeof(ParkSlot).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    /// <summary>
    ///   This parameter expose the index value of this parking slot. The Index values of each park slot are listed in the description file (ModelStore_<XXX>_<XXX>Description in SiLA5).
    /// </summary>
    public ParameterAccessor<Int32> ParkSlotIndex
    {
      get
      {
        // The index values come from the description file, not from this class.
        return new ParameterAccessor<Int32>(this, "ParkSlotIndex");
      }
    }

    /// <summary>
    ///   This parameter represents the X, Y and Z position of the left head when it parks with the tool in this parking slot.
    /// </summary>
    public ParameterAccessor<Vector> DockingPositionLeftHead
    {
      get
      {
        // Each head has its own docking vector; use the one that matches the head doing the
        // parking.
        return new ParameterAccessor<Vector>(this, "DockingPositionLeftHead");
      }
    }

    /// <summary>
    ///   This parameter represents the X, Y and Z position of the right head when it parks with the tool in this parking slot.
    /// </summary>
    public ParameterAccessor<Vector> DockingPositionRightHead
    {
      get
      {
        return new ParameterAccessor<Vector>(this, "DockingPositionRightHead");
      }
    }

    /// <summary>
    ///   This parameter represents only if 2 tools can be mounted in the parking slot This parameter represents only if 2 tools can be mounted in the parking slot.
    /// </summary>
    public ParameterAccessor<Boolean> ToolPresent
    {
      get
      {
        return new ParameterAccessor<Boolean>(this, "ToolPresent");
      }
    }

    /// <summary>
    ///   Used for OneClick tool parking to indicate if the OneClick Moveable tunnel is installed.
    /// </summary>
    public ParameterAccessor<Boolean> FiberProtection
    {
      get
      {
        // Per the summary, this flags whether the moveable tunnel is installed for tool parking.
        return new ParameterAccessor<Boolean>(this, "FiberProtection");
      }
    }

    /// <summary>
    ///   Species which device class is supposed to be able to dock.
    /// </summary>
    public ParameterAccessor<String> ToolDeviceClass
    {
      get
      {
        // Class and function are plain strings, so the match on which tool may dock is exact text.
        return new ParameterAccessor<String>(this, "ToolDeviceClass");
      }
    }

    /// <summary>
    ///   Species which device function is supposed to be able to dock.
    /// </summary>
    public ParameterAccessor<String> ToolDeviceFunction
    {
      get
      {
        return new ParameterAccessor<String>(this, "ToolDeviceFunction");
      }
    }

    /// <summary>
    ///   This parameter can be set to reserve a tool as cross res for the given parking slot. The tool is specified by the machines object name as specified in the keychain parameter.
    /// </summary>
    public ParameterAccessor<MachineObjectReference> ReservedForTool
    {
      get
      {
        // Reserves the slot for one tool, referenced by its machine object name.
        return new ParameterAccessor<MachineObjectReference>(this, "ReservedForTool");
      }
    }
    #endregion
  }
  #endregion
}
