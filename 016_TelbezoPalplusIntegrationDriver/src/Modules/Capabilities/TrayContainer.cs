using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability TrayContainer of a module; modules carrying it are queried with QueryModules&lt;TrayContainer&gt;()
    /// or GetChildObjects&lt;TrayContainer&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "TrayContainer")]
    public interface TrayContainer : ICapability
    {
    }
}
