using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITemperatureControl of a module; modules carrying it are queried with QueryModules&lt;ITemperatureControl&gt;()
    /// or GetChildObjects&lt;ITemperatureControl&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITemperatureControl")]
    public interface ITemperatureControl : ICapability
    {
    }
}
