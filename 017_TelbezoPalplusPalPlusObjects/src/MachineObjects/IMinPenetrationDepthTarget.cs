/*
 * Requires one get-only double accessor, MinNdlPenetrDepth, a minimum depth kept separate from the
 * PenDepthMax accessors on the needle and syringe contracts.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IMinPenetrationDepthTarget : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> MinNdlPenetrDepth { get; }
  }
}
