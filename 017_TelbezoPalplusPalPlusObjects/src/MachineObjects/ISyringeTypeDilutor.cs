/*
 * Requires syringe volume and scale length as doubles; ISyringeTypeLiquid declares both too and
 * adds needle and penetration accessors.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ISyringeTypeDilutor : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> SyringeVolume { get; }
    ParameterAccessor<double> ScaleLength { get; }
  }
}
