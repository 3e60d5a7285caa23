/*
 * Requires one get-only double Length accessor, which ITool also declares with the same type,
 * although neither interface derives from the other.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ICalibratable : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> Length { get; }
  }
}
