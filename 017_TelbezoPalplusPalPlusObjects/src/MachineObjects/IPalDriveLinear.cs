/*
 * Extends IPalDrive and IAxis with two double axis limits and a bool CheckAxisLimit accessor; the
 * interface imposes no ordering between the lower and upper limits.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IPalDriveLinear : IMachineObjectData, IParameterContainer, IXmlSerializable, IPalDrive, IAxis
  {
    ParameterAccessor<double> UpperAxisLimit { get; }
    ParameterAccessor<double> LowerAxisLimit { get; }
    ParameterAccessor<bool> CheckAxisLimit { get; }
  }
}
