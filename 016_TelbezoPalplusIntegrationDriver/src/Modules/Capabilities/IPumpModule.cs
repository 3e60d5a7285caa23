using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IPumpModule of a module; modules carrying it are queried with QueryModules&lt;IPumpModule&gt;()
    /// or GetChildObjects&lt;IPumpModule&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IPumpModule")]
    public interface IPumpModule : ICapability
    {
    }
}
