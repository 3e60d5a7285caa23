using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITemperatureControlStack of a module; modules carrying it are queried with QueryModules&lt;ITemperatureControlStack&gt;()
    /// or GetChildObjects&lt;ITemperatureControlStack&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITemperatureControlStack")]
    public interface ITemperatureControlStack : ICapability
    {
    }
}
