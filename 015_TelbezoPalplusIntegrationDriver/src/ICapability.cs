using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Base of the capability interfaces of the driver modules (ITool, ITray, ...): a capability
    /// is a module interface whose DriverModelObjectAttribute names the PalPlus capability.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ICapability")]
    public interface ICapability : IModule
    {
    }
}
