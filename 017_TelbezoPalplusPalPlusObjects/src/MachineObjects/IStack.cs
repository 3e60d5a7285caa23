/*
 * Exposes two get-only bool flags, DrawerSensors and HasTwoMagnets, beside the shared
 * machine-object, parameter and XML contracts.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IStack : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<bool> DrawerSensors { get; }
    ParameterAccessor<bool> HasTwoMagnets { get; }
  }
}
