namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  /// <summary>
  /// Capability I3SlotTrayHolder of a machine object (see <see cref="Capabilities"/>).
  /// </summary>
  public interface I3SlotTrayHolder : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
  }
}
