/*
 * Declares a port count, a double switch time and four int port selections; ISelectorValve
 * declares the first two with matching names and types without sharing a base.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IDilutorValve : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<int> NumberOfPorts { get; }
    ParameterAccessor<double> SwitchTime { get; }
    ParameterAccessor<int> ToolPositionPort { get; }
    ParameterAccessor<int> HomePositionPort { get; }
    ParameterAccessor<int> CurrentPositionPort { get; }
    ParameterAccessor<int> PlungerHomingPositionPort { get; }
  }
}
