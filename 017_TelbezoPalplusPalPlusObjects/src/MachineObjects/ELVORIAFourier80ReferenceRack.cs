/*
 * Wraps the "ELVORIAFourier80ReferenceRackDescription" machine object, exposing two bool flags, a
 * reference to the rack item type and two int index parameters, MaxIndex and CurrentIndex.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// Binds this wrapper to "ELVORIAFourier80ReferenceRackDescription"; the string must stay equal to
  /// TypeName.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, "ELVORIAFourier80ReferenceRackDescription")]
  public class ELVORIAFourier80ReferenceRack : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, ICreatable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, IObstacle, IRack, ITray, ITeachTarget, ITeachable, IVolatileObjectFactory
  {
    public const string TypeName = "ELVORIAFourier80ReferenceRackDescription";

    /// <summary>
    /// The cast makes the argument bind to the base constructor's IMachineObjectData parameter.
    /// Being internal, the constructor is reachable only from this assembly.
    /// </summary>
    internal ELVORIAFourier80ReferenceRack(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    /// <summary>
    /// Returns an editable copy typed as ELVORIAFourier80ReferenceRack.
    /// </summary>
    public ELVORIAFourier80ReferenceRack CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<ELVORIAFourier80ReferenceRack>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(ELVORIAFourier80ReferenceRack).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// IsThreePointTaught and HasCover are independent flags. This class sets neither of them and
    /// ties neither to the index values.
    /// </summary>
    public ParameterAccessor<bool> IsThreePointTaught { get{ return new ParameterAccessor<bool>(this, "IsThreePointTaught"); } }
    public ParameterAccessor<bool> HasCover { get{ return new ParameterAccessor<bool>(this, "HasCover"); } }
    public ParameterAccessor<Base.MachineObjectReference> RackItemType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "RackItemType"); } }
    public ParameterAccessor<int> MaxIndex { get{ return new ParameterAccessor<int>(this, "MaxIndex"); } }
    /// <summary>
    /// CurrentIndex and MaxIndex are separate ints, and nothing here keeps CurrentIndex within 0 to
    /// MaxIndex or any other range.
    /// </summary>
    public ParameterAccessor<int> CurrentIndex { get{ return new ParameterAccessor<int>(this, "CurrentIndex"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
