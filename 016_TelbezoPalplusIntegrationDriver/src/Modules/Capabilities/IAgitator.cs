using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IAgitator of a module; modules carrying it are queried with QueryModules&lt;IAgitator&gt;()
    /// or GetChildObjects&lt;IAgitator&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IAgitator")]
    public interface IAgitator : ICapability
    {
    }
}
