/*
 * Base tool contract with one double Length accessor; the fiber, fluid, needle, pipette and other
 * tool interfaces derive from it.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;
  using Telbezo.Palplus.Base.Mathematics;

  public interface ITool : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> Length { get; }
  }
}
