namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  /// <summary>
  /// Capability IImportExportDeviceConfig of a machine object (see <see cref="Capabilities"/>).
  /// </summary>
  public interface IImportExportDeviceConfig : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
  }
}
