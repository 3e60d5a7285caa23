/*
 * Combines IToolNeedle and ITool, the latter already inherited through IToolNeedle, and adds a
 * double TransferTubeVolume accessor.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolDilutor : IMachineObjectData, IParameterContainer, IXmlSerializable, IToolNeedle, ITool
  {
    ParameterAccessor<double> TransferTubeVolume { get; }
  }
}
