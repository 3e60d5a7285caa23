/*
 * Requires needle length, maximum penetration depth and a bottom-sense flag; ISyringeTypeLiquid
 * and ISmartSyringe declare the same three names and types independently.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface INeedleType : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> NeedleLength { get; }
    ParameterAccessor<double> PenDepthMax { get; }
    ParameterAccessor<bool> BottomSense { get; }
  }
}
