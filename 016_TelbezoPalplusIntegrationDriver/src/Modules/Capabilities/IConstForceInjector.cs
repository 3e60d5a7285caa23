using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IConstForceInjector of a module; modules carrying it are queried with QueryModules&lt;IConstForceInjector&gt;()
    /// or GetChildObjects&lt;IConstForceInjector&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IConstForceInjector")]
    public interface IConstForceInjector : ICapability
    {
    }
}
