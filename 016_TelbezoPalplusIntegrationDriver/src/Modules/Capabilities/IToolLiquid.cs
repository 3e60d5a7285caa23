using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolLiquid of a module; modules carrying it are queried with QueryModules&lt;IToolLiquid&gt;()
    /// or GetChildObjects&lt;IToolLiquid&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolLiquid")]
    public interface IToolLiquid : ICapability
    {
    }
}
