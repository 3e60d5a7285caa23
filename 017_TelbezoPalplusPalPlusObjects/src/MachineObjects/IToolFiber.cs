/*
 * Extends ITool with fiber geometry and alignment: doubles for phase length, fiber length, standby
 * offset and left and right head alignment, an int exposure direction, and a bool
 * NeedsFiberAlignment. ISmartSpme declares PhaseLength as a double separately.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolFiber : IMachineObjectData, IParameterContainer, IXmlSerializable, ITool
  {
    ParameterAccessor<double> PhaseLength { get; }
    ParameterAccessor<double> FiberLength { get; }
    ParameterAccessor<double> StandbyPositionOffset { get; }
    ParameterAccessor<double> FiberAlignmentLeftHead { get; }
    ParameterAccessor<double> FiberAlignmentRightHead { get; }
    ParameterAccessor<int> FiberExposureDirection { get; }
    ParameterAccessor<bool> NeedsFiberAlignment { get; }
  }
}
