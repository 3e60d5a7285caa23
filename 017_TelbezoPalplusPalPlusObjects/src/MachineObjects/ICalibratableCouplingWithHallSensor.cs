/*
 * Extends ICalibratableCoupling, so implementers supply four double accessors: the two inherited
 * encoder index positions plus two added here, split the same mounted and unmounted way.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ICalibratableCouplingWithHallSensor : IMachineObjectData, IParameterContainer, IXmlSerializable, ICalibratableCoupling
  {
    ParameterAccessor<double> HallSensorRefDistMounted { get; }
    ParameterAccessor<double> HallSensorRefDistUnmounted { get; }
  }
}
