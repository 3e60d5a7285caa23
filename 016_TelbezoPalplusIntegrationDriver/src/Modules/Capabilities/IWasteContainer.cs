using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IWasteContainer of a module; modules carrying it are queried with QueryModules&lt;IWasteContainer&gt;()
    /// or GetChildObjects&lt;IWasteContainer&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IWasteContainer")]
    public interface IWasteContainer : ICapability
    {
    }
}
