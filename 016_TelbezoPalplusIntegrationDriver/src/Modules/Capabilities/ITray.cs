using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITray of a module; modules carrying it are queried with QueryModules&lt;ITray&gt;()
    /// or GetChildObjects&lt;ITray&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITray")]
    public interface ITray : ICapability
    {
    }
}
