namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  /// <summary>
  /// Capability ITrayCoverType of a machine object (see <see cref="Capabilities"/>).
  /// </summary>
  public interface ITrayCoverType : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<double> CoverThickness { get; }
    ParameterAccessor<double> MinZOffset { get; }
    ParameterAccessor<double> ContactOffsetForSmallToolTip { get; }
  }
}
