using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IAttachable of a module; modules carrying it are queried with QueryModules&lt;IAttachable&gt;()
    /// or GetChildObjects&lt;IAttachable&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IAttachable")]
    public interface IAttachable : ICapability
    {
    }
}
