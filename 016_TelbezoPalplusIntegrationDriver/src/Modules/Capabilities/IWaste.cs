using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IWaste of a module; modules carrying it are queried with QueryModules&lt;IWaste&gt;()
    /// or GetChildObjects&lt;IWaste&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IWaste")]
    public interface IWaste : ICapability
    {
    }
}
