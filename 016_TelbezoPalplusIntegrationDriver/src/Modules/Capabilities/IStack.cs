using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IStack of a module; modules carrying it are queried with QueryModules&lt;IStack&gt;()
    /// or GetChildObjects&lt;IStack&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IStack")]
    public interface IStack : ICapability
    {
    }
}
