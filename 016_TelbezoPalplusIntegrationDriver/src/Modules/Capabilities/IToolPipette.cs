using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolPipette of a module; modules carrying it are queried with QueryModules&lt;IToolPipette&gt;()
    /// or GetChildObjects&lt;IToolPipette&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolPipette")]
    public interface IToolPipette : ITool
    {
    }
}
