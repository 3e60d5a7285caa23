/*
 * Presents one driver-model module as read-only, nullable properties, each reading the value
 * stored under a key spelled like the property name through the inherited TryGetValue and giving
 * null when that call reports no value. Nothing is cached or written here, so every read calls
 * TryGetValue again. DeviceState_Enum is the one derived member: it turns the integer DeviceState
 * into a DeviceStateOptions value.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules;

using System;
using Entities;
using Implementation.Objects.Definitions;
using Implementation.Objects.Modules;

[DriverModelObject(DriverModelObjectType.Module, "Centrifuge8x1_5mLFTDriveDescription")]
class Centrifuge8x1_5mLFTDrive : DynamicModule
{
    /// <summary>
    /// Internal, so only code inside this assembly can construct the module.
    /// </summary>
    internal Centrifuge8x1_5mLFTDrive() { }

    /// <summary>
    /// Matches the name passed to the DriverModelObject attribute above; both are separate literal
    /// strings, so a rename must change each one.
    /// </summary>
    public static string TypeName => "Centrifuge8x1_5mLFTDriveDescription";

    /// <summary>
    /// Reads this class's own DriverModelObject attribute; index 0 exists because the attribute is
    /// applied above, and passing false leaves out inherited attributes.
    /// </summary>
    static DriverModelObjectAttribute? Metadata => typeof(Centrifuge8x1_5mLFTDrive).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;

    public int? DeviceError => TryGetValue<int>("DeviceError", out var value) ? value : null;

    public string? DeviceErrorName => TryGetValue<string>("DeviceErrorName", out var value) ? value : null;

    /// <summary>
    /// A missing DeviceState, not yet read from the device, is reported as Startup. A numeric
    /// string outside the enum, such as "7", still parses and yields an undefined
    /// DeviceStateOptions value.
    /// </summary>
    public DeviceStateOptions DeviceState_Enum => DeviceState.HasValue ? (DeviceStateOptions)Enum.Parse(typeof(DeviceStateOptions), DeviceState.ToString()!) : DeviceStateOptions.Startup;

    /// <summary>
    /// Raw state code that DeviceState_Enum converts; for example, 3 is formatted as "3" and parsed
    /// to Error.
    /// </summary>
    public int? DeviceState => TryGetValue<int>("DeviceState", out var value) ? value : null;

    public int? DeviceWriteMapId => TryGetValue<int>("DeviceWriteMapId", out var value) ? value : null;

    public Quantity? DynRedFactor => TryGetValue<Quantity>("DynRedFactor", out var value) ? value : null;

    public bool? IsCalibrated => TryGetValue<bool>("IsCalibrated", out var value) ? value : null;

    public bool? IsHomed => TryGetValue<bool>("IsHomed", out var value) ? value : null;

    public Quantity? ActualPosition => TryGetValue<Quantity>("ActualPosition", out var value) ? value : null;

    public Quantity? VelocityMax => TryGetValue<Quantity>("VelocityMax", out var value) ? value : null;

    public Quantity? AccelerationMax => TryGetValue<Quantity>("AccelerationMax", out var value) ? value : null;

    public Quantity? DecelerationMax => TryGetValue<Quantity>("DecelerationMax", out var value) ? value : null;

    public Quantity? JerkMax => TryGetValue<Quantity>("JerkMax", out var value) ? value : null;

    public double? LengthConversionFactor => TryGetValue<double>("LengthConversionFactor", out var value) ? value : null;

    public double? AccelerationConversionFactor => TryGetValue<double>("AccelerationConversionFactor", out var value) ? value : null;

    public double? JerkConversionFactor => TryGetValue<double>("JerkConversionFactor", out var value) ? value : null;

    public double? VelocityConversionFactor => TryGetValue<double>("VelocityConversionFactor", out var value) ? value : null;

    public Quantity? ActualSpeed => TryGetValue<Quantity>("ActualSpeed", out var value) ? value : null;

    public Quantity? HomeSpd => TryGetValue<Quantity>("HomeSpd", out var value) ? value : null;

    public double? GearTransmissionRatio => TryGetValue<double>("GearTransmissionRatio", out var value) ? value : null;

    public Quantity? ReferencePosition => TryGetValue<Quantity>("ReferencePosition", out var value) ? value : null;

    /// <summary>
    /// The member values are the numeric codes that DeviceState_Enum parses, so renumbering a
    /// member changes which stored code maps to it.
    /// </summary>
    public enum DeviceStateOptions
    {
        Startup = 0,
        Disabled = 1,
        Enabled = 2,
        Error = 3,
    }

}
