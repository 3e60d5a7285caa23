/*
 * Requires two get-only bool accessors, IsImmutable and IsEmbeddedResource, beside the shared
 * machine-object, parameter and XML contracts.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ITemplateBasedMachineObject : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<bool> IsImmutable { get; }
    ParameterAccessor<bool> IsEmbeddedResource { get; }
  }
}
