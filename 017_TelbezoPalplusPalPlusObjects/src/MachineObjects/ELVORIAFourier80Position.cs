/*
 * Wraps the "ELVORIAFourier80PositionDescription" machine object, exposing a tube-type reference
 * and an int MaxIndex through accessors built anew on each get.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// Binds this wrapper to "ELVORIAFourier80PositionDescription"; the string must stay equal to
  /// TypeName.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, "ELVORIAFourier80PositionDescription")]
  public class ELVORIAFourier80Position : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, ICreatable, IMoveTarget, IObjectContainer, IObstacle, ITeachable, ITeachTarget, IVolatileObjectFactory
  {
    /// <summary>
    /// The constant duplicates the attribute text, so code can name this type without reflection.
    /// </summary>
    public const string TypeName = "ELVORIAFourier80PositionDescription";

    internal ELVORIAFourier80Position(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    /// <summary>
    /// Returns an editable copy typed as ELVORIAFourier80Position.
    /// </summary>
    public ELVORIAFourier80Position CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<ELVORIAFourier80Position>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          // With inherit false, only attributes declared on this class are returned, and [0] is
          // the single ModelObject attribute it carries. The lookup runs anew on each get.
          return (ModelObjectAttribute)typeof(ELVORIAFourier80Position).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// TubeType holds a Base.MachineObjectReference rather than a name string.
    /// </summary>
    public ParameterAccessor<Base.MachineObjectReference> TubeType { get{ return new ParameterAccessor<Base.MachineObjectReference>(this, "TubeType"); } }
    public ParameterAccessor<int> MaxIndex { get{ return new ParameterAccessor<int>(this, "MaxIndex"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
