using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IVialContainer of a module; modules carrying it are queried with QueryModules&lt;IVialContainer&gt;()
    /// or GetChildObjects&lt;IVialContainer&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IVialContainer")]
    public interface IVialContainer : ICapability
    {
    }
}
