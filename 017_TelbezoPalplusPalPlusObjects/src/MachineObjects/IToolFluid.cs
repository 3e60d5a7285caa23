/*
 * Adds double NeedleLength and Volume accessors to ITool; IToolLc derives from it and so inherits
 * both.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolFluid : IMachineObjectData, IParameterContainer, IXmlSerializable, ITool
  {
    ParameterAccessor<double> NeedleLength { get; }
    ParameterAccessor<double> Volume { get; }
  }
}
