/*
 * Extends IComposite with five get-only state accessors: four bools covering identification,
 * EEPROM access, presence and the smart interface, and an int mounting state.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolControl : IMachineObjectData, IParameterContainer, IXmlSerializable, IComposite
  {
    ParameterAccessor<bool> ToolNotIdentified { get; }
    ParameterAccessor<bool> ToolEepromAccess { get; }
    ParameterAccessor<bool> ToolPresent { get; }
    ParameterAccessor<bool> HasSmartInterface { get; }
    ParameterAccessor<int> ToolMountingState { get; }
  }
}
