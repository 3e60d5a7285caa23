/*
 * Adds an int NeedleMode accessor to ITool, so implementers also supply the inherited double
 * Length.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolDRANONOGasbench : IMachineObjectData, IParameterContainer, IXmlSerializable, ITool
  {
    ParameterAccessor<int> NeedleMode { get; }
  }
}
