using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability ITrayType of a module; modules carrying it are queried with QueryModules&lt;ITrayType&gt;()
    /// or GetChildObjects&lt;ITrayType&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "ITrayType")]
    public interface ITrayType : ICapability
    {
    }
}
