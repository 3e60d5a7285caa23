/*
 * Reads six nullable strings from a driver-model module that also implements IPlugInObject, each
 * under a key spelled like its property, through the inherited TryGetValue, with null when that
 * lookup fails. Each value comes in a pair, such as State and StateWriteable, read from two
 * separate keys, so the two can hold different strings.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules;

using Implementation.Objects.Definitions;
using Implementation.Objects.Modules;

[DriverModelObject(DriverModelObjectType.Module, "PlugInMachineObjectDescription")]
public class PlugInMachineObject : DynamicModule, IPlugInObject
{
    internal PlugInMachineObject() { }

    public static string TypeName => "PlugInMachineObjectDescription";

    static DriverModelObjectAttribute? Metadata => typeof(PlugInMachineObject).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;

    public string? PlugInTypeWriteable => TryGetValue<string>("PlugInTypeWriteable", out var value) ? value : null;

    public string? PlugInType => TryGetValue<string>("PlugInType", out var value) ? value : null;

    public string? ControllerAddressWriteable => TryGetValue<string>("ControllerAddressWriteable", out var value) ? value : null;

    public string? ControllerAddress => TryGetValue<string>("ControllerAddress", out var value) ? value : null;

    public string? StateWriteable => TryGetValue<string>("StateWriteable", out var value) ? value : null;

    public string? State => TryGetValue<string>("State", out var value) ? value : null;
}
