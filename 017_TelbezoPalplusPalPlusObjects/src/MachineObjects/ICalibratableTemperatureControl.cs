/*
 * Extends ITemperatureControl, inheriting its six accessors, and adds four double accessors:
 * sensor gain, sensor offset and two calibration temperatures.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;


  public interface ICalibratableTemperatureControl : IMachineObjectData, IParameterContainer, IXmlSerializable, ITemperatureControl
  {
    ParameterAccessor<double> TemperatureSensorGain { get; }
    ParameterAccessor<double> TemperatureSensorOffset { get; }
    ParameterAccessor<double> CalibrationTemperature1 { get; }
    ParameterAccessor<double> CalibrationTemperature2 { get; }
  }
}
