/*
 * Exposes a module's stored values as read-only nullable properties, typed as Quantity, int, bool,
 * double or string. Each is read through the inherited TryGetValue under a key equal to the
 * property name and is null when that lookup fails. Every read calls TryGetValue again, as nothing
 * is cached. DeviceState_Enum derives DeviceStateOptions from the integer DeviceState and falls
 * back to Startup when the state is missing.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules;

using System;
using Entities;
using Implementation.Objects.Definitions;
using Implementation.Objects.Modules;

[DriverModelObject(DriverModelObjectType.Module, "TwoChannelVolPumpPistonDescription")]
public class TwoChannelVolPumpPiston : DynamicModule
{
    /// <summary>
    /// Internal, so only code in this assembly can construct the module.
    /// </summary>
    internal TwoChannelVolPumpPiston() { }

    /// <summary>
    /// Same literal as the DriverModelObject attribute argument; renaming one without the other
    /// makes them disagree.
    /// </summary>
    public static string TypeName => "TwoChannelVolPumpPistonDescription";

    /// <summary>
    /// Returns the class's own DriverModelObject attribute; the [0] index relies on the attribute
    /// applied above, and passing false excludes inherited attributes.
    /// </summary>
    static DriverModelObjectAttribute? Metadata => typeof(TwoChannelVolPumpPiston).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;

    public int? DeviceError => TryGetValue<int>("DeviceError", out var value) ? value : null;

    /// <summary>
    /// Read from its own key, separately from DeviceError, so this class does not derive either
    /// value from the other.
    /// </summary>
    public string? DeviceErrorName => TryGetValue<string>("DeviceErrorName", out var value) ? value : null;

    /// <summary>
    /// Startup when DeviceState is absent, not yet read from the device. Out-of-range integers
    /// such as "9" parse to an undefined DeviceStateOptions value without error.
    /// </summary>
    public DeviceStateOptions DeviceState_Enum => DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()!) : DeviceStateOptions.Startup;

    /// <summary>
    /// Raw code behind DeviceState_Enum; for example, 1 is formatted as "1" and parsed to Disabled.
    /// </summary>
    public int? DeviceState => TryGetValue<int>("DeviceState", out var value) ? value : null;

    public int? DeviceWriteMapId => TryGetValue<int>("DeviceWriteMapId", out var value) ? value : null;

    public Quantity? DynRedFactor => TryGetValue<Quantity>("DynRedFactor", out var value) ? value : null;

    public bool? IsCalibrated => TryGetValue<bool>("IsCalibrated", out var value) ? value : null;

    public bool? IsHomed => TryGetValue<bool>("IsHomed", out var value) ? value : null;

    public Quantity? ActualPosition => TryGetValue<Quantity>("ActualPosition", out var value) ? value : null;

    public Quantity? PositionErrorLimit => TryGetValue<Quantity>("PositionErrorLimit", out var value) ? value : null;

    public Quantity? ReferencePosition => TryGetValue<Quantity>("ReferencePosition", out var value) ? value : null;

    public Quantity? EncoderIndexPosition => TryGetValue<Quantity>("EncoderIndexPosition", out var value) ? value : null;

    public Quantity? CollRetrDist => TryGetValue<Quantity>("CollRetrDist", out var value) ? value : null;

    public Quantity? CollRetrVel => TryGetValue<Quantity>("CollRetrVel", out var value) ? value : null;

    public Quantity? AxisLength => TryGetValue<Quantity>("AxisLength", out var value) ? value : null;

    public bool? CheckAxisLimit => TryGetValue<bool>("CheckAxisLimit", out var value) ? value : null;

    public Quantity? VelocityMax => TryGetValue<Quantity>("VelocityMax", out var value) ? value : null;

    public Quantity? AccelerationMax => TryGetValue<Quantity>("AccelerationMax", out var value) ? value : null;

    public Quantity? DecelerationMax => TryGetValue<Quantity>("DecelerationMax", out var value) ? value : null;

    public Quantity? JerkMax => TryGetValue<Quantity>("JerkMax", out var value) ? value : null;

    public Quantity? HomeDetCurr => TryGetValue<Quantity>("HomeDetCurr", out var value) ? value : null;

    public Quantity? HomeSpd => TryGetValue<Quantity>("HomeSpd", out var value) ? value : null;

    public double? GearTransmissionRatio => TryGetValue<double>("GearTransmissionRatio", out var value) ? value : null;

    /// <summary>
    /// The conversion factors are plain doubles, while the limits above are Quantity values;
    /// nothing in this class applies a factor to a limit.
    /// </summary>
    public double? LengthConversionFactor => TryGetValue<double>("LengthConversionFactor", out var value) ? value : null;

    public double? VelocityConversionFactor => TryGetValue<double>("VelocityConversionFactor", out var value) ? value : null;

    public double? AccelerationConversionFactor => TryGetValue<double>("AccelerationConversionFactor", out var value) ? value : null;

    public double? JerkConversionFactor => TryGetValue<double>("JerkConversionFactor", out var value) ? value : null;

    public Quantity? IdxToEdgeTol => TryGetValue<Quantity>("IdxToEdgeTol", out var value) ? value : null;

    /// <summary>
    /// Read independently of LowerAxisLimit and CheckAxisLimit; this class neither relates nor
    /// compares them.
    /// </summary>
    public Quantity? UpperAxisLimit => TryGetValue<Quantity>("UpperAxisLimit", out var value) ? value : null;

    public Quantity? LowerAxisLimit => TryGetValue<Quantity>("LowerAxisLimit", out var value) ? value : null;

    /// <summary>
    /// Counters are int?, so a missing count reads as null rather than 0.
    /// </summary>
    public int? TotalMoveCount => TryGetValue<int>("TotalMoveCount", out var value) ? value : null;

    public Quantity? TotalMoveDistance => TryGetValue<Quantity>("TotalMoveDistance", out var value) ? value : null;

    public int? StrokeEquivalentCount => TryGetValue<int>("StrokeEquivalentCount", out var value) ? value : null;

    /// <summary>
    /// Member values are the codes DeviceState_Enum parses; for example, 3 maps to Error, so
    /// renumbering a member changes that mapping.
    /// </summary>
    public enum DeviceStateOptions
    {
        Startup = 0,
        Disabled = 1,
        Enabled = 2,
        Error = 3,
    }

}
