using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IInjector of a module; modules carrying it are queried with QueryModules&lt;IInjector&gt;()
    /// or GetChildObjects&lt;IInjector&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IInjector")]
    public interface IInjector : ICapability
    {
    }
}
