using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IObjectContainer of a module; modules carrying it are queried with QueryModules&lt;IObjectContainer&gt;()
    /// or GetChildObjects&lt;IObjectContainer&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IObjectContainer")]
    public interface IObjectContainer : ICapability
    {
    }
}
