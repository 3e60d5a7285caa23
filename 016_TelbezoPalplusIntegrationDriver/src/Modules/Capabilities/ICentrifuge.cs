using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ICentrifuge of a module; modules carrying it are queried with QueryModules&lt;ICentrifuge&gt;()
    /// or GetChildObjects&lt;ICentrifuge&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ICentrifuge")]
    public interface ICentrifuge : ICapability
    {
    }
}
