using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ICartridge of a module; modules carrying it are queried with QueryModules&lt;ICartridge&gt;()
    /// or GetChildObjects&lt;ICartridge&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ICartridge")]
    public interface ICartridge : ICapability
    {
    }
}
