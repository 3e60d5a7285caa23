using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITool of a module; modules carrying it are queried with QueryModules&lt;ITool&gt;()
    /// or GetChildObjects&lt;ITool&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITool")]
    public interface ITool : ICapability
    {
    }
}
