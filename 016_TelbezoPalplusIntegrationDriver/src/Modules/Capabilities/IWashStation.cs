using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IWashStation of a module; modules carrying it are queried with QueryModules&lt;IWashStation&gt;()
    /// or GetChildObjects&lt;IWashStation&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IWashStation")]
    public interface IWashStation : ICapability
    {
    }
}
