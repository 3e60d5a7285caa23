namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  /// <summary>
  /// Capability IUnique of a machine object (see <see cref="Capabilities"/>).
  /// </summary>
  public interface IUnique : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
  }
}
