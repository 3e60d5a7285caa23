/*
 * Adds a double Volume accessor to ITool, matching the name and type that IToolFluid declares
 * separately.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolPipette : IMachineObjectData, IParameterContainer, IXmlSerializable, ITool
  {
    ParameterAccessor<double> Volume { get; }
  }
}
