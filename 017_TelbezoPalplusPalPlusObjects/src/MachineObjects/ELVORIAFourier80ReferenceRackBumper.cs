/*
 * Wraps the "ELVORIAFourier80ReferenceRackBumperDescription" machine object, whose only parameter
 * is an int MaxIndex exposed through an accessor built on each get.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// Binds this wrapper to "ELVORIAFourier80ReferenceRackBumperDescription"; the string must stay equal
  /// to TypeName.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, "ELVORIAFourier80ReferenceRackBumperDescription")]
  public class ELVORIAFourier80ReferenceRackBumper : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IEditChildrenProhibited, IMoveTarget, ITeachable
  {
    public const string TypeName = "ELVORIAFourier80ReferenceRackBumperDescription";

    /// <summary>
    /// The constructor is internal, so only this assembly wraps data objects in this type. The cast
    /// binds the argument to the base constructor's IMachineObjectData parameter.
    /// </summary>
    internal ELVORIAFourier80ReferenceRackBumper(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    /// <summary>
    /// Returns an editable copy typed as ELVORIAFourier80ReferenceRackBumper, leaving this instance
    /// unchanged.
    /// </summary>
    public ELVORIAFourier80ReferenceRackBumper CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<ELVORIAFourier80ReferenceRackBumper>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(ELVORIAFourier80ReferenceRackBumper).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// Each read of MaxIndex returns a new ParameterAccessor over the key "MaxIndex", so keeping
    /// one accessor and reusing it avoids repeated construction.
    /// </summary>
    public ParameterAccessor<int> MaxIndex { get{ return new ParameterAccessor<int>(this, "MaxIndex"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
