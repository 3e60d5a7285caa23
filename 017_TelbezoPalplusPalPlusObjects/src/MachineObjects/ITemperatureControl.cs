/*
 * Declares limit, standby, setpoint and actual temperatures as doubles plus a bool
 * StandbyTempControl; ICalibratableTemperatureControl extends it with calibration accessors, and
 * nothing here ties the setpoint to the limits.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ITemperatureControl : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> MaxTemperature { get; }
    ParameterAccessor<double> MinTemperature { get; }
    ParameterAccessor<double> StandbyTemperature { get; }
    ParameterAccessor<double> TemperatureSetpoint { get; }
    ParameterAccessor<bool> StandbyTempControl { get; }
    ParameterAccessor<double> ActualTemperature { get; }
  }
}
