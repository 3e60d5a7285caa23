/*
 * Wraps the "AttachableDescription" machine object, giving four double dimensions and an int
 * MaxIndex as accessors built anew on each get.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  [ModelObject(ModelObjectType.MachineObject, "AttachableDescription")]
  public class Attachable : MachineObjectData, IAttachable, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IMoveTarget, IComposite, ICopyable, ICreatable
  {
    public const string TypeName = "AttachableDescription";

    internal Attachable(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    public Attachable CreateUpdateObject()
    {
      // The base update object is converted with ToModelObject<Attachable>, so the result exposes
      // the same parameter properties as this instance.
      return base.CreateUpdateObject().ToModelObject<Attachable>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(Attachable).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// Height and MaxUpperAdditionalHeight are separate parameters, and no sum or limit between
    /// them is computed here.
    /// </summary>
    public ParameterAccessor<double> Height { get{ return new ParameterAccessor<double>(this, "Height"); } }
    public ParameterAccessor<double> MaxUpperAdditionalHeight { get{ return new ParameterAccessor<double>(this, "MaxUpperAdditionalHeight"); } }
    public ParameterAccessor<double> StripDistance { get{ return new ParameterAccessor<double>(this, "StripDistance"); } }
    public ParameterAccessor<double> Diameter { get{ return new ParameterAccessor<double>(this, "Diameter"); } }
    public ParameterAccessor<int> MaxIndex { get{ return new ParameterAccessor<int>(this, "MaxIndex"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
