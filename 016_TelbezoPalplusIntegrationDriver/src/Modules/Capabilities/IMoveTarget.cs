using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IMoveTarget of a module; modules carrying it are queried with QueryModules&lt;IMoveTarget&gt;()
    /// or GetChildObjects&lt;IMoveTarget&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IMoveTarget")]
    public interface IMoveTarget : ICapability
    {
    }
}
