using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IParkSlot of a module; modules carrying it are queried with QueryModules&lt;IParkSlot&gt;()
    /// or GetChildObjects&lt;IParkSlot&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IParkSlot")]
    public interface IParkSlot : ICapability
    {
        /// <summary>
        /// Name of the park station the slot belongs to.
        /// </summary>
        string ParkStationName { get; }
    }
}
