/*
 * Describes a robot arm through seven get-only accessors: two Vector positions, a bool paired with
 * HomePosition, int HomingStrategy and Identification, and the doubles AccelerationFactor and
 * MinRetrHeight.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;
  using Telbezo.Palplus.Base.Mathematics;

  public interface IRobotArm : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<Vector> HomePosition { get; }
    ParameterAccessor<bool> HomePositionExplicitlySet { get; }
    ParameterAccessor<Vector> EjectPosition { get; }
    ParameterAccessor<int> HomingStrategy { get; }
    ParameterAccessor<int> Identification { get; }
    ParameterAccessor<double> AccelerationFactor { get; }
    ParameterAccessor<double> MinRetrHeight { get; }
  }
}
