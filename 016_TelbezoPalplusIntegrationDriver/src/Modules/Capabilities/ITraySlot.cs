using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITraySlot of a module; modules carrying it are queried with QueryModules&lt;ITraySlot&gt;()
    /// or GetChildObjects&lt;ITraySlot&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITraySlot")]
    public interface ITraySlot : ICapability
    {
    }
}
