/*
 * Adds one read-only bool accessor to the park-station contract, beside the shared machine-object,
 * parameter and XML contracts.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IActiveParkStation : IMachineObjectData, IParameterContainer, IXmlSerializable, IParkStation
  {
    /// <summary>
    /// IToolControl declares the same name and type, so one public property can satisfy both
    /// interfaces.
    /// </summary>
    ParameterAccessor<bool> ToolEepromAccess { get; }
  }
}
