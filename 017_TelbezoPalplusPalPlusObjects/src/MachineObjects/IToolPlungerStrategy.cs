/*
 * Requires two bool accessors, HasPlunger and SupportsPlungerCalibration; the interface states no
 * rule linking them and does not derive from ITool.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolPlungerStrategy : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<bool> HasPlunger { get; }
    ParameterAccessor<bool> SupportsPlungerCalibration { get; }
  }
}
