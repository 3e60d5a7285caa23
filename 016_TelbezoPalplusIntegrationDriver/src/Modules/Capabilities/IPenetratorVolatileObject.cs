using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IPenetratorVolatileObject of a module; modules carrying it are queried with QueryModules&lt;IPenetratorVolatileObject&gt;()
    /// or GetChildObjects&lt;IPenetratorVolatileObject&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IPenetratorVolatileObject")]
    public interface IPenetratorVolatileObject : ICapability
    {
    }
}
