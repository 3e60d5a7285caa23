/*
 * Requires volume, needle length, scale length and maximum penetration depth as doubles, plus a
 * bottom-sense bool; it shares no base with ISyringeTypeDilutor or INeedleType despite their
 * overlapping members.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ISyringeTypeLiquid : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> SyringeVolume { get; }
    ParameterAccessor<double> NeedleLength { get; }
    ParameterAccessor<double> ScaleLength { get; }
    ParameterAccessor<double> PenDepthMax { get; }
    ParameterAccessor<bool> BottomSense { get; }
  }
}
