/*
 * Combines the IToolLiquid, IToolFluid, ITool and IWashSource contracts and adds an int
 * BubbleFilter and a bool BubbleDetectorEnabled.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolLc : IMachineObjectData, IParameterContainer, IXmlSerializable, IToolLiquid, IToolFluid, ITool, IWashSource
  {
    ParameterAccessor<int> BubbleFilter { get; }
    ParameterAccessor<bool> BubbleDetectorEnabled { get; }
  }
}
