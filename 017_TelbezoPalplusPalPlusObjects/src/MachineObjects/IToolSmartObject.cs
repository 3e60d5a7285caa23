/*
 * Base for the smart tool contracts ISmartSpme and ISmartSyringe. It groups identification
 * strings, usage dates, expiry and stroke counters, penetration and sample counts, two user
 * descriptions, and percentage and wear accessors, all get-only.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface IToolSmartObject : IMachineObjectData, IParameterContainer, IXmlSerializable
  {
    ParameterAccessor<bool> IsMounted { get; }
    ParameterAccessor<string> DataRevision { get; }
    ParameterAccessor<int> BrandingID { get; }
    ParameterAccessor<string> Manufacturer { get; }
    ParameterAccessor<string> ProductNumber { get; }
    ParameterAccessor<string> Lot { get; }
    ParameterAccessor<string> ManufacturingDate { get; }
    /// <summary>
    /// Each usage date has a plain string accessor and an Iso-suffixed string accessor; both are
    /// strings, so the interface implies no parsing.
    /// </summary>
    ParameterAccessor<string> FirstUsageDate { get; }
    ParameterAccessor<string> FirstUsageDateIso { get; }
    ParameterAccessor<string> LastUsageDate { get; }
    ParameterAccessor<string> LastUsageDateIso { get; }
    /// <summary>
    /// The expiry and stroke accessors are all ints, so the day and stroke figures are whole
    /// numbers.
    /// </summary>
    ParameterAccessor<int> ExpiryDuration { get; }
    ParameterAccessor<int> ExpiredDays { get; }
    ParameterAccessor<int> DaysTillExpiry { get; }
    ParameterAccessor<int> StrokesCount { get; }
    ParameterAccessor<int> MaximumStrokesCount { get; }
    ParameterAccessor<int> StrokesAboveMaximum { get; }
    ParameterAccessor<int> RemainingStrokes { get; }
    ParameterAccessor<int> CouplingCount { get; }
    ParameterAccessor<int> VialPenetrationCount { get; }
    ParameterAccessor<int> InjectorPenetrationCount { get; }
    ParameterAccessor<string> UserDescription1 { get; }
    ParameterAccessor<string> UserDescription2 { get; }
    ParameterAccessor<int> SamplesCount { get; }
    /// <summary>
    /// The percentages, wear level and average strokes are doubles, while the sample counts beside
    /// them are ints.
    /// </summary>
    ParameterAccessor<double> PercentRemainingDays { get; }
    ParameterAccessor<double> PercentRemainingSamples { get; }
    ParameterAccessor<double> WearLevel { get; }
    ParameterAccessor<int> RemainingSamples { get; }
    ParameterAccessor<double> AverageStrokesPerSample { get; }
  }
}
