using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability I3SlotTrayHolder of a module; modules carrying it are queried with QueryModules&lt;I3SlotTrayHolder&gt;()
    /// or GetChildObjects&lt;I3SlotTrayHolder&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "I3SlotTrayHolder")]
    public interface I3SlotTrayHolder : ICapability
    {
    }
}
