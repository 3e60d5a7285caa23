using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolDilutor of a module; modules carrying it are queried with QueryModules&lt;IToolDilutor&gt;()
    /// or GetChildObjects&lt;IToolDilutor&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolDilutor")]
    public interface IToolDilutor : ICapability
    {
    }
}
