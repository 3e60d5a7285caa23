using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolFlipTube of a module; modules carrying it are queried with QueryModules&lt;IToolFlipTube&gt;()
    /// or GetChildObjects&lt;IToolFlipTube&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolFlipTube")]
    public interface IToolFlipTube : ICapability
    {
    }
}
