using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolGSTGripper of a module; modules carrying it are queried with QueryModules&lt;IToolGSTGripper&gt;()
    /// or GetChildObjects&lt;IToolGSTGripper&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolGSTGripper")]
    public interface IToolGSTGripper : ICapability
    {
    }
}
