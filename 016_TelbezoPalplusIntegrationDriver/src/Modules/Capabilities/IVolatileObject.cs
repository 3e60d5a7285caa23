using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IVolatileObject of a module; modules carrying it are queried with QueryModules&lt;IVolatileObject&gt;()
    /// or GetChildObjects&lt;IVolatileObject&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IVolatileObject")]
    public interface IVolatileObject : ICapability
    {
    }
}
