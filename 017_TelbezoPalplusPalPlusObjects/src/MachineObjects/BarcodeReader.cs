/*
 * Wraps the "BarcodeReaderDescription" machine object and exposes three settings: Mode and Retries
 * as ints and Speed as a double.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  [ModelObject(ModelObjectType.MachineObject, "BarcodeReaderDescription")]
  public class BarcodeReader : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IObstacle, ITeachable, ITeachTarget
  {
    public const string TypeName = "BarcodeReaderDescription";

    /// <summary>
    /// The constructor is internal, so only this assembly can wrap a data object in this type.
    /// </summary>
    internal BarcodeReader(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    public BarcodeReader CreateUpdateObject()
    {
      return base.CreateUpdateObject().ToModelObject<BarcodeReader>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(BarcodeReader).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// Mode is a bare int with no named values defined in this class. Retries is likewise passed
    /// through without bounds.
    /// </summary>
    public ParameterAccessor<int> Mode { get{ return new ParameterAccessor<int>(this, "Mode"); } }
    public ParameterAccessor<int> Retries { get{ return new ParameterAccessor<int>(this, "Retries"); } }
    public ParameterAccessor<double> Speed { get{ return new ParameterAccessor<double>(this, "Speed"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
