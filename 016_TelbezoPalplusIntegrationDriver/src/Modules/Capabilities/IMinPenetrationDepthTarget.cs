using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IMinPenetrationDepthTarget of a module; modules carrying it are queried with QueryModules&lt;IMinPenetrationDepthTarget&gt;()
    /// or GetChildObjects&lt;IMinPenetrationDepthTarget&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IMinPenetrationDepthTarget")]
    public interface IMinPenetrationDepthTarget : ICapability
    {
    }
}
