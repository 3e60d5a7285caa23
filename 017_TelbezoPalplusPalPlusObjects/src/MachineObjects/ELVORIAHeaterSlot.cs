using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// Binds this wrapper to "ELVORIAHeaterSlotDescription"; the string must stay equal to TypeName.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, "ELVORIAHeaterSlotDescription")]
  public class ELVORIAHeaterSlot : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, ITeachable, ITraySlot
  {
    public const string TypeName = "ELVORIAHeaterSlotDescription";

    internal ELVORIAHeaterSlot(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    /// <summary>
    /// Returns an editable copy typed as ELVORIAHeaterSlot; edits do not affect this instance.
    /// </summary>
    public ELVORIAHeaterSlot CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<ELVORIAHeaterSlot>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(ELVORIAHeaterSlot).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// ExtensionX and ExtensionY are independent doubles; no limits are applied to them by this
    /// wrapper.
    /// </summary>
    public ParameterAccessor<double> ExtensionX { get{ return new ParameterAccessor<double>(this, "ExtensionX"); } }
    public ParameterAccessor<double> ExtensionY { get{ return new ParameterAccessor<double>(this, "ExtensionY"); } }
    /// <summary>
    /// Offset from the parents origin.
    /// </summary>
    public ParameterAccessor<Base.Mathematics.Vector> OffsetFromParent { get{ return new ParameterAccessor<Base.Mathematics.Vector>(this, "OffsetFromParent"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
