/*
 * Extends IToolSmartObject with syringe-specific accessors: usage counters, four temperature
 * bands, body and needle geometry, penetration limits, and default aspirate, dispense and
 * fill-stroke settings. As in ISmartSpme, each band is a string accessor paired with an int Sec
 * accessor, though here the string comes first.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ISmartSyringe : IMachineObjectData, IParameterContainer, IXmlSerializable, IToolSmartObject
  {
    ParameterAccessor<int> SyringeStatus { get; }
    ParameterAccessor<double> StrokesDistance { get; }
    ParameterAccessor<int> ReplacementPlunger { get; }
    ParameterAccessor<int> FastInjectionCount { get; }
    ParameterAccessor<string> TempBelow50 { get; }
    ParameterAccessor<int> TempBelow50Sec { get; }
    ParameterAccessor<string> TempBetween50_100 { get; }
    ParameterAccessor<int> TempBetween50_100Sec { get; }
    ParameterAccessor<string> TempBetween100_150 { get; }
    ParameterAccessor<int> TempBetween100_150Sec { get; }
    ParameterAccessor<string> TempAbove150 { get; }
    ParameterAccessor<int> TempAbove150Sec { get; }
    ParameterAccessor<int> BottomSenseCount { get; }
    ParameterAccessor<double> SyringeVolume { get; }
    ParameterAccessor<bool> BodyOnly { get; }
    /// <summary>
    /// Body type, flange type, coating, point style and plunger tip are all ints; no enumeration is
    /// declared for them.
    /// </summary>
    ParameterAccessor<int> BodyType { get; }
    ParameterAccessor<int> NeedleFlangeType { get; }
    ParameterAccessor<int> NeedleCoating { get; }
    ParameterAccessor<double> NeedleLength { get; }
    ParameterAccessor<int> PointStyle { get; }
    ParameterAccessor<int> PlungerTip { get; }
    ParameterAccessor<double> ScaleLength { get; }
    ParameterAccessor<string> Gauge { get; }
    ParameterAccessor<double> NeedleOutDia { get; }
    ParameterAccessor<double> NeedleInnerDia { get; }
    ParameterAccessor<double> PenDepthMax { get; }
    ParameterAccessor<double> PenVelMax { get; }
    ParameterAccessor<double> PenVelDef { get; }
    ParameterAccessor<bool> BottomSense { get; }
    /// <summary>
    /// Aspirate and dispense each have a maximum, a default and a default delay, all doubles; the
    /// interface does not require the defaults to stay below the maxima.
    /// </summary>
    ParameterAccessor<double> AspirateMax { get; }
    ParameterAccessor<double> AspirateDef { get; }
    ParameterAccessor<double> AspirateDelayDef { get; }
    ParameterAccessor<double> DispenseMax { get; }
    ParameterAccessor<double> DispenseDef { get; }
    ParameterAccessor<double> DispenseDelayDef { get; }
    /// <summary>
    /// The default fill-stroke count is an int, while its volume is a double.
    /// </summary>
    ParameterAccessor<int> FillStrokesCountDef { get; }
    ParameterAccessor<double> FillStrokesVolDef { get; }
    ParameterAccessor<double> GasInletPosition { get; }
    ParameterAccessor<string> SyringeSerialNumber { get; }
  }
}
