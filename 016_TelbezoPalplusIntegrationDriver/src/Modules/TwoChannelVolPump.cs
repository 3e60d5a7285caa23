/*
 * Maps the stored values of a module implementing IPumpModule onto nullable Quantity and int
 * properties. Each is read through the inherited TryGetValue under a key equal to the property
 * name, with null for any value that is not present. FlowMode_Enum turns the integer FlowMode into
 * FlowModeOptions.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules;

using System;
using Entities;
using Implementation.Objects.Definitions;
using Implementation.Objects.Modules;

[DriverModelObject(DriverModelObjectType.Module, "TwoChannelVolPumpDescription")]
public class TwoChannelVolPump : DynamicModule, IPumpModule
{
    internal TwoChannelVolPump() { }

    public static string TypeName => "TwoChannelVolPumpDescription";

    static DriverModelObjectAttribute? Metadata => typeof(TwoChannelVolPump).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;

    public Quantity? DefaultFlowRate => TryGetValue<Quantity>("DefaultFlowRate", out var value) ? value : null;

    public Quantity? MaxFlowRate => TryGetValue<Quantity>("MaxFlowRate", out var value) ? value : null;

    public Quantity? PistonAcceleration => TryGetValue<Quantity>("PistonAcceleration", out var value) ? value : null;

    public Quantity? PistonSynchronizationAdvance => TryGetValue<Quantity>("PistonSynchronizationAdvance", out var value) ? value : null;

    /// <summary>
    /// Parses the decimal text of FlowMode, so 1 becomes "1" and then TwoChannel. There is no
    /// branch for a null FlowMode here, so it expects FlowMode to hold a value.
    /// </summary>
    public FlowModeOptions FlowMode_Enum => (FlowModeOptions)Enum.Parse(typeof(FlowModeOptions), FlowMode.ToString()!);

    public int? FlowMode => TryGetValue<int>("FlowMode", out var value) ? value : null;

    public Quantity? PistonResetFlowRate => TryGetValue<Quantity>("PistonResetFlowRate", out var value) ? value : null;

    public enum FlowModeOptions
    {
        Contiflow = 0,
        TwoChannel = 1,
    }

}
