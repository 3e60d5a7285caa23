/*
 * Wraps the "BrandomatTrayHolderDescription" machine object but declares no parameter accessors.
 * Its only members are the constructor, the typed CreateUpdateObject and the reflected Metadata.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  [ModelObject(ModelObjectType.MachineObject, "BrandomatTrayHolderDescription")]
  public class BrandomatTrayHolder : MachineObjectData, I3SlotTrayHolder, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IComposite, ICreatable, IObstacle, IRectangleTrayContainer, TrayContainer, ITeachable, ITeachTarget
  {
    public const string TypeName = "BrandomatTrayHolderDescription";

    internal BrandomatTrayHolder(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    public BrandomatTrayHolder CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<BrandomatTrayHolder>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(BrandomatTrayHolder).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }
  }
}
