using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolControl of a module; modules carrying it are queried with QueryModules&lt;IToolControl&gt;()
    /// or GetChildObjects&lt;IToolControl&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolControl")]
    public interface IToolControl : ICapability
    {
    }
}
