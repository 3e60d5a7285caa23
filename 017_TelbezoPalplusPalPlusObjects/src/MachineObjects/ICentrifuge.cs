/*
 * Combines the object-container, move-target and rotator contracts and adds three get-only
 * actual-value accessors; the g-force is typed int, while speed and rotor temperature are double.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ICentrifuge : IMachineObjectData, IParameterContainer, IXmlSerializable, IObjectContainer, IMoveTarget, IRotator
  {
    ParameterAccessor<double> ActualSpeed { get; }
    ParameterAccessor<int> ActualGForce { get; }
    ParameterAccessor<double> ActualRotorTemperature { get; }
  }
}
