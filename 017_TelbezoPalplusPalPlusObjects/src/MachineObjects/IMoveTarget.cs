/*
 * Base for move targets, with one int accessor; IAttachable and ICentrifuge derive from it and so
 * carry MaxIndex.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IMoveTarget : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<int> MaxIndex { get; }
  }
}
