/*
 * Adds a double NeedleLength accessor to ITool; IToolDilutor derives from it and so also carries
 * Length.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolNeedle : IMachineObjectData, IParameterContainer, IXmlSerializable, ITool
  {
    ParameterAccessor<double> NeedleLength { get; }
  }
}
