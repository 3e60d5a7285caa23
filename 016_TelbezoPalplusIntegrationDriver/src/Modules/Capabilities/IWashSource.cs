using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IWashSource of a module; modules carrying it are queried with QueryModules&lt;IWashSource&gt;()
    /// or GetChildObjects&lt;IWashSource&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IWashSource")]
    public interface IWashSource : ICapability
    {
    }
}
