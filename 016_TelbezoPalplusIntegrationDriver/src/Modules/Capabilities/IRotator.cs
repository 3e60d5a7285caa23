using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IRotator of a module; modules carrying it are queried with QueryModules&lt;IRotator&gt;()
    /// or GetChildObjects&lt;IRotator&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IRotator")]
    public interface IRotator : ICapability
    {
    }
}
