using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITraySlotType of a module; modules carrying it are queried with QueryModules&lt;ITraySlotType&gt;()
    /// or GetChildObjects&lt;ITraySlotType&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITraySlotType")]
    public interface ITraySlotType : ICapability
    {
    }
}
