using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IStirrer of a module; modules carrying it are queried with QueryModules&lt;IStirrer&gt;()
    /// or GetChildObjects&lt;IStirrer&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IStirrer")]
    public interface IStirrer : ICapability
    {
    }
}
