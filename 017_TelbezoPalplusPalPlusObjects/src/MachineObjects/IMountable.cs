namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  /// <summary>
  /// Capability IMountable of a machine object (see <see cref="Capabilities"/>).
  /// </summary>
  public interface IMountable : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<string> Location { get; }
    ParameterAccessor<string> DisplayLocation { get; }
  }
}
