/*
 * Adds a single get-only bool accessor to the shared machine-object, parameter-container and
 * XML-serialization contracts.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IIdentifiableObject : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<bool> ShowLocation { get; }
  }
}
