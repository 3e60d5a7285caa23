using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IRackItemType of a module; modules carrying it are queried with QueryModules&lt;IRackItemType&gt;()
    /// or GetChildObjects&lt;IRackItemType&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IRackItemType")]
    public interface IRackItemType : ICapability
    {
    }
}
