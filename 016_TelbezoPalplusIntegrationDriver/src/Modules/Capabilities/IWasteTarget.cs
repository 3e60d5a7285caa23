using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IWasteTarget of a module; modules carrying it are queried with QueryModules&lt;IWasteTarget&gt;()
    /// or GetChildObjects&lt;IWasteTarget&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IWasteTarget")]
    public interface IWasteTarget : ICapability
    {
    }
}
