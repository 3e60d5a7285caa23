using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolGripper of a module; modules carrying it are queried with QueryModules&lt;IToolGripper&gt;()
    /// or GetChildObjects&lt;IToolGripper&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolGripper")]
    public interface IToolGripper : ICapability
    {
    }
}
