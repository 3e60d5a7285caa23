using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IConditioningStation of a module; modules carrying it are queried with QueryModules&lt;IConditioningStation&gt;()
    /// or GetChildObjects&lt;IConditioningStation&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IConditioningStation")]
    public interface IConditioningStation : ICapability
    {
    }
}
