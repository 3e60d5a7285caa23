/*
 * Wraps the "BarcodeScannerDescription" machine object, exposing device status as ints and a
 * string plus three bool scanner options, each through a ParameterAccessor built on every get.
 */
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  [ModelObject(ModelObjectType.MachineObject, "BarcodeScannerDescription")]
  public class BarcodeScanner : MachineObjectData, IComposite, IMachineObjectData, Base.ParameterFramework.IParameterContainer, System.Xml.Serialization.IXmlSerializable, IPalBusObject
  {
    public const string TypeName = "BarcodeScannerDescription";

    internal BarcodeScanner(MachineObjectData dataObject) : base((IMachineObjectData)dataObject) { }
    
    public BarcodeScanner CreateUpdateObject()
    {
      // ToModelObject<BarcodeScanner> converts the base update object, so callers keep access to
      // the typed status and option properties.
      return base.CreateUpdateObject().ToModelObject<BarcodeScanner>();
    }

    private static ModelObjectAttribute Metadata
    {
        get
        {
          return (ModelObjectAttribute)typeof(BarcodeScanner).GetCustomAttributes(typeof(ModelObjectAttribute), false)[0];
        }
    }

    #region parameters
    /// <summary>
    /// These four Device* properties repeat the key names and value types of the Device* properties
    /// in Agitator.cs.
    /// </summary>
    public ParameterAccessor<int> DeviceError { get{ return new ParameterAccessor<int>(this, "DeviceError"); } }
    public ParameterAccessor<string> DeviceErrorName { get{ return new ParameterAccessor<string>(this, "DeviceErrorName"); } }
    public ParameterAccessor<int> DeviceState { get{ return new ParameterAccessor<int>(this, "DeviceState"); } }
    public ParameterAccessor<int> DeviceWriteMapId { get{ return new ParameterAccessor<int>(this, "DeviceWriteMapId"); } }
    /// <summary>
    /// The three options are independent bools, and no combination of them is checked here.
    /// </summary>
    public ParameterAccessor<bool> BeepAfterDecode { get{ return new ParameterAccessor<bool>(this, "BeepAfterDecode"); } }
    public ParameterAccessor<bool> BidirectionalRedundancy { get{ return new ParameterAccessor<bool>(this, "BidirectionalRedundancy"); } }
    public ParameterAccessor<bool> IsWideAngle { get{ return new ParameterAccessor<bool>(this, "IsWideAngle"); } }
    #endregion
    #region containers
    #endregion
    #region auxiliary structures
    #endregion
  }
}
