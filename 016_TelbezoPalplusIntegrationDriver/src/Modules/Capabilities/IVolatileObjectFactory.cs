using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IVolatileObjectFactory of a module; modules carrying it are queried with QueryModules&lt;IVolatileObjectFactory&gt;()
    /// or GetChildObjects&lt;IVolatileObjectFactory&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IVolatileObjectFactory")]
    public interface IVolatileObjectFactory : ICapability
    {
    }
}
