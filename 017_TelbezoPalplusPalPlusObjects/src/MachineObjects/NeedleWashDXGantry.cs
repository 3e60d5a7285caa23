using System;
using System.Xml.Serialization;
using System.Reflection;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  #region Class NeedleWashDXGantry
  /// <summary>
  ///  Washstation for multiple needles on a carrousel called: MultiWashStation
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]  
public class NeedleWashDXGantry : MachineObjectData, IComposite, IMachineObjectData, IParameterContainer, IXmlSerializable, ICreatable, IEditChildrenProhibited, IIndexableComposite, IMoveTarget, ITeachable, ITeachTarget, IWashSource, IWashStation, IWasteTarget
  {
    /// <summary>
    /// Type Name of the Machine Object 
    /// </summary>
    public const string TypeName = "NeedleWashDXGantryDescription";


    #region Constructors
    /// <summary>
    /// Wraps an existing data object; the typed view adds no state beyond the base.
    /// </summary>
    internal NeedleWashDXGantry(MachineObjectData dataObject)
      : base((IMachineObjectData)dataObject)
    {
    }
    #endregion


    #region Methods
    /// <summary>
    ///   Create a writable but temporary instance of this Machine Object.
    /// </summary>
    /// <returns href="N:Telbezo.Palplus.PalPlusObjects.MachineObjects.NeedleWashDXGantry">The writable copy of this Machine Object.</returns>
    public NeedleWashDXGantry CreateUpdateObject()
    {
      // Returns a typed writable copy; edits go to the copy, not this instance.
      return base.CreateUpdateObject().ToModelObject<NeedleWashDXGantry>();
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
        return typeof(NeedleWashDXGantry).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0] as ModelObjectAttribute;
      }
    }

    /// <summary>
    ///   Max index number of positions on rotary axes. Used to publish Index.ndex < Range = 1 to Siz.xe count of wash vial positions on table. attribute.count value in Limdevice IndexResource element.
    /// </summary>
    public ParameterAccessor<Int32> MaxIndex
    {
      get
      {
        // The name string must match the description file; a mismatch only shows when the accessor
        // is used.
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
