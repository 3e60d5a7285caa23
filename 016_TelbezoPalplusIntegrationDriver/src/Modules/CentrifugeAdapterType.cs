/*
 * Exposes five nullable values of a driver-model module, each read under a key equal to its
 * property name through the inherited TryGetValue, with null when that lookup fails. The type name
 * and attribute metadata follow the same pattern as the other modules.
 */
namespace Telbezo.Palplus.Integration.Driver.Modules;

using Entities;
using Implementation.Objects.Definitions;
using Implementation.Objects.Modules;

[DriverModelObject(DriverModelObjectType.Module, "CentrifugeAdapterTypeDescription")]
public class CentrifugeAdapterType : DynamicModule
{
    internal CentrifugeAdapterType() { }

    public static string TypeName => "CentrifugeAdapterTypeDescription";

    /// <summary>
    /// The index 0 relies on the attribute applied above.
    /// </summary>
    static DriverModelObjectAttribute? Metadata => typeof(CentrifugeAdapterType).GetCustomAttributes(typeof(DriverModelObjectAttribute), false)[0] as DriverModelObjectAttribute;

    public bool? IsImmutable => TryGetValue<bool>("IsImmutable", out var value) ? value : null;

    public bool? IsEmbeddedResource => TryGetValue<bool>("IsEmbeddedResource", out var value) ? value : null;

    public Quantity? CavityDepth => TryGetValue<Quantity>("CavityDepth", out var value) ? value : null;

    public Quantity? CavityDiameter => TryGetValue<Quantity>("CavityDiameter", out var value) ? value : null;

    public Quantity? Height => TryGetValue<Quantity>("Height", out var value) ? value : null;
}
