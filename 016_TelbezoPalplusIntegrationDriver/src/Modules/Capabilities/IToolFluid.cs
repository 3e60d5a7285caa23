using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolFluid of a module; modules carrying it are queried with QueryModules&lt;IToolFluid&gt;()
    /// or GetChildObjects&lt;IToolFluid&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolFluid")]
    public interface IToolFluid : ICapability
    {
    }
}
