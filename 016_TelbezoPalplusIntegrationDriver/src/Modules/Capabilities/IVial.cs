using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IVial of a module; modules carrying it are queried with QueryModules&lt;IVial&gt;()
    /// or GetChildObjects&lt;IVial&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IVial")]
    public interface IVial : ICapability
    {
    }
}
