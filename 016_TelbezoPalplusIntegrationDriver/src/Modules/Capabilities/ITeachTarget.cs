using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITeachTarget of a module; modules carrying it are queried with QueryModules&lt;ITeachTarget&gt;()
    /// or GetChildObjects&lt;ITeachTarget&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITeachTarget")]
    public interface ITeachTarget : ICapability
    {
    }
}
