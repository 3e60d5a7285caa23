/*
 * Requires two get-only double accessors that form a mounted and unmounted pair;
 * ICalibratableCouplingWithHallSensor derives from it and adds a matching pair.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ICalibratableCoupling : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> EncoderIndexPositionMounted { get; }
    ParameterAccessor<double> EncoderIndexPositionUnmounted { get; }
  }
}
