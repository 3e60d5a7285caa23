using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ISignal of a module; modules carrying it are queried with QueryModules&lt;ISignal&gt;()
    /// or GetChildObjects&lt;ISignal&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ISignal")]
    public interface ISignal : ICapability
    {
    }
}
