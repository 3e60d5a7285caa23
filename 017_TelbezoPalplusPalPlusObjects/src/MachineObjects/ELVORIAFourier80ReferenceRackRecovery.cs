/*
 * Wraps the "ELVORIAFourier80ReferenceRackRecoveryDescription" machine object, with a single int
 * MaxIndex parameter. Apart from its type name and interface list, it has the same members as the
 * rack bumper wrapper.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// Binds this wrapper to "ELVORIAFourier80ReferenceRackRecoveryDescription"; the string must stay
  /// equal to TypeName.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, "ELVORIAFourier80ReferenceRackRecoveryDescription")]
  public class ELVORIAFourier80ReferenceRackRecovery : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IEditChildrenProhibited, IMoveTarget, IObjectContainer, ITeachable, IVolatileObjectFactory
  {
    public const string TypeName = "ELVORIAFourier80ReferenceRackRecoveryDescription";

    internal ELVORIAFourier80ReferenceRackRecovery(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    /// <summary>
    /// Returns an editable copy typed as ELVORIAFourier80ReferenceRackRecovery.
    /// </summary>
    public ELVORIAFourier80ReferenceRackRecovery CreateUpdateObject()
    {
      // ToModelObject<ELVORIAFourier80ReferenceRackRecovery> converts the base update object into
      // this wrapper, so callers need no cast.
      return base.CreateUpdateObject().ToModelObject<ELVORIAFourier80ReferenceRackRecovery>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          // With inherit false, only the attribute declared on this class is found. Removing that
          // attribute would make index 0 throw IndexOutOfRangeException.
          return (ModelObjectAttribute)typeof(ELVORIAFourier80ReferenceRackRecovery).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    public ParameterAccessor<int> MaxIndex { get{ return new ParameterAccessor<int>(this, "MaxIndex"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
