/*
 * Wraps the "BrandomatToolTipTypeDescription" machine object, exposing an int Id and a
 * Base.Mathematics.Vector Offset as parameter accessors.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  [ModelObject(ModelObjectType.MachineObject, "BrandomatToolTipTypeDescription")]
  public class BrandomatToolTipType : MachineObjectData, IAutomaticallyCreated, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IComposite, IToolTipType, IUnique
  {
    public const string TypeName = "BrandomatToolTipTypeDescription";

    internal BrandomatToolTipType(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    public BrandomatToolTipType CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<BrandomatToolTipType>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(BrandomatToolTipType).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// Id is a plain int parameter, and this class does not check that it differs between
    /// instances.
    /// </summary>
    public ParameterAccessor<int> Id { get{ return new ParameterAccessor<int>(this, "Id"); } }
    /// <summary>
    /// Offset is the only vector-valued parameter here; its accessor carries the Vector type
    /// straight through.
    /// </summary>
    public ParameterAccessor<Base.Mathematics.Vector> Offset { get{ return new ParameterAccessor<Base.Mathematics.Vector>(this, "Offset"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
