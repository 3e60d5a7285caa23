/*
 * Extends IToolSmartObject, so the inherited usage, stroke and expiry accessors sit beside the
 * many fiber-specific ones declared here. The members fall into groups: needle geometry, three
 * coating phases with matching thickness, surface and volume accessors, conditioning temperature
 * limits, and time bands. Each timed quantity appears twice, once as an int accessor with a Sec
 * suffix and once as a string accessor without it, so a caller can choose either the typed or the
 * text form.
 */
namespace Telbezo.Palplus.PalPlusObjects.MachineObjects
{
  using System.Xml.Serialization;

  using Telbezo.Palplus.PalPlusApi;

  using Telbezo.Palplus.Base.ParameterFramework;

  public interface ISmartSpme : IMachineObjectData, IParameterContainer, IXmlSerializable, IToolSmartObject
  {
    /// <summary>
    /// The status is an int, like SyringeStatus on ISmartSyringe; no set of values is declared
    /// here.
    /// </summary>
    ParameterAccessor<int> SpmeStatus { get; }
    ParameterAccessor<double> PhaseLength { get; }
    ParameterAccessor<string> Gauge { get; }
    ParameterAccessor<string> HeadColour { get; }
    /// <summary>
    /// These five needle accessors match the same-named ISmartSyringe members in type, though the
    /// two interfaces do not share them through a common interface.
    /// </summary>
    ParameterAccessor<double> NeedleOutDia { get; }
    ParameterAccessor<double> NeedleLength { get; }
    ParameterAccessor<double> PenDepthMax { get; }
    ParameterAccessor<double> PenVelMax { get; }
    ParameterAccessor<double> PenVelDef { get; }
    ParameterAccessor<double> TotalPhasesVolume { get; }
    /// <summary>
    /// The inner, middle and outer phases repeat one pattern: a string name, then double thickness,
    /// surface and volume.
    /// </summary>
    ParameterAccessor<string> InnerPhase { get; }
    ParameterAccessor<double> InnerPhaseThickness { get; }
    ParameterAccessor<double> InnerPhaseSurface { get; }
    ParameterAccessor<double> InnerPhaseVolume { get; }
    ParameterAccessor<string> MiddlePhase { get; }
    ParameterAccessor<double> MiddlePhaseThickness { get; }
    ParameterAccessor<double> MiddlePhaseSurface { get; }
    ParameterAccessor<double> MiddlePhaseVolume { get; }
    ParameterAccessor<string> OuterPhase { get; }
    ParameterAccessor<double> OuterPhaseThickness { get; }
    ParameterAccessor<double> OuterPhaseSurface { get; }
    ParameterAccessor<double> OuterPhaseVolume { get; }
    ParameterAccessor<int> FiberCoreType { get; }
    ParameterAccessor<double> CondTempMin { get; }
    ParameterAccessor<double> CondTempMax { get; }
    ParameterAccessor<double> RecomCondTemp { get; }
    ParameterAccessor<bool> TempAboveMax { get; }
    ParameterAccessor<double> TempAboveMaxValue { get; }
    ParameterAccessor<int> TempAboveMaxDurationSec { get; }
    ParameterAccessor<string> TempAboveMaxDuration { get; }
    ParameterAccessor<int> InjectionDurationSec { get; }
    ParameterAccessor<string> InjectionDuration { get; }
    ParameterAccessor<int> InjectorConditioningDurationSec { get; }
    ParameterAccessor<string> InjectorConditioningDuration { get; }
    /// <summary>
    /// Seven bands follow, from TempBelow250 to TempAbove325, each given as an int Sec accessor
    /// with a string twin.
    /// </summary>
    ParameterAccessor<int> TempBelow250Sec { get; }
    ParameterAccessor<string> TempBelow250 { get; }
    ParameterAccessor<int> TempBetween250_265Sec { get; }
    ParameterAccessor<string> TempBetween250_265 { get; }
    ParameterAccessor<int> TempBetween265_280Sec { get; }
    ParameterAccessor<string> TempBetween265_280 { get; }
    ParameterAccessor<int> TempBetween280_295Sec { get; }
    ParameterAccessor<string> TempBetween280_295 { get; }
    ParameterAccessor<int> TempBetween295_310Sec { get; }
    ParameterAccessor<string> TempBetween295_310 { get; }
    ParameterAccessor<int> TempBetween310_325Sec { get; }
    ParameterAccessor<string> TempBetween310_325 { get; }
    ParameterAccessor<int> TempAbove325Sec { get; }
    ParameterAccessor<string> TempAbove325 { get; }
    ParameterAccessor<int> TotalConditioningDurationSec { get; }
    ParameterAccessor<string> TotalConditioningDuration { get; }
    ParameterAccessor<int> ImmersionExtractionCount { get; }
    ParameterAccessor<string> SpmeFiberSerialNumber { get; }
  }
}
