/*
 * Requires one get-only string accessor for a child name, beside the shared machine-object,
 * parameter and XML contracts.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IForceTeachChildren : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<string> ChildNameZeroOffsetToParent { get; }
  }
}
