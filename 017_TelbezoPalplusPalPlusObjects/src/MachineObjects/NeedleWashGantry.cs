using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class NeedleWashGantry
  /// <summary>
  ///  Washstation for multiple needles on a carrousel called: MultiWashStation or NeedleWashGantry
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class NeedleWashGantry : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICreatable, IEditChildrenProhibited, IIndexableComposite, IMoveTarget, ITeachable, ITeachTarget, IWashSource, IWashStation, IWasteTarget
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "NeedleWashGantryDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; this class declares the same interfaces as NeedleWashDXGantry
    /// and differs only in its type name.
    /// </summary>
    internal NeedleWashGantry(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.NeedleWashGantry">The writable copy of this Machine Object.</returns>
    public NeedleWashGantry CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<NeedleWashGantry>();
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
        return typeof(NeedleWashGantry).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    /// <summary>
    ///   Max index number of positions on rotary axes. Used to publish Index.ndex < Range = 1 to Siz.xe count of wash vial positions on table. attribute.count value in Limdevice IndexResource element.
    /// </summary>
    public ParameterAccessor<Int32> MaxIndex
    {
      get
      {
        // The name must match the description file exactly.
        return new ParameterAccessor<Int32>(this, "MaxIndex");
      }
    }

    /// <summary>
    ///   This parameter is used only if the Machine Object has wash functionality.
    /// </summary>
    public ParameterAccessor<Int32> WashVialCount
    {
      get
      {
        // The summary says this is used only when the object has wash functionality.
        return new ParameterAccessor<Int32>(this, "WashVialCount");
      }
    }
    #endregion
  }
  #endregion
}
