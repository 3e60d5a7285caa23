using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IParkStation of a module; modules carrying it are queried with QueryModules&lt;IParkStation&gt;()
    /// or GetChildObjects&lt;IParkStation&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IParkStation")]
    public interface IParkStation : ICapability
    {
    }
}
