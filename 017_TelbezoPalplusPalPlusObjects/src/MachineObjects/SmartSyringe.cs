using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  /// <summary>
  /// The smart object of a smart syringe: the data read from the syringe's memory.
  /// </summary>
  [ModelObject(ModelObjectType.MachineObject, TypeName)]
  public class SmartSyringe : MachineObjectData
  {
    /// <summary>
    /// Type Name of the Machine Object
    /// </summary>
    public const string TypeName = "SmartSyringeDescription";

    internal SmartSyringe(MachineObjectData dataObject)
      : base(dataObject)
    {
    }

    /// <summary>
    /// Create a writable but temporary instance of this Machine Object.
    /// </summary>
    public new SmartSyringe CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<SmartSyringe>();
    }

    /// <summary>
    /// Gets the product number of the syringe.
    /// </summary>
    public ParameterAccessor<string> ProductNumber
    {
      get
      {
        return new ParameterAccessor<string>(this, "ProductNumber");
      }
    }
  }
}
