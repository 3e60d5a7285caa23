/*
 * Holds two Vector teaching references, one suffixed RightArm, plus an int id; Vector comes from
 * the Mathematics namespace imported here.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;
  using Telbezo.Palplus.Base.Mathematics;

  public interface IReferencePoint : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<Vector> TeachingReference { get; }
    ParameterAccessor<Vector> TeachingReferenceRightArm { get; }
    ParameterAccessor<int> ReferencePointId { get; }
  }
}
