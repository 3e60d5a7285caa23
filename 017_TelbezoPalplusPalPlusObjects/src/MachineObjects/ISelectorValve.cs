/*
 * Declares a port count and a double switch time; IDilutorValve repeats both and adds four port
 * selections.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ISelectorValve : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<int> NumberOfPorts { get; }
    ParameterAccessor<double> SwitchTime { get; }
  }
}
