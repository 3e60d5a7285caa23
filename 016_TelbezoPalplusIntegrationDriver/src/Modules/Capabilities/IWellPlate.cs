using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IWellPlate of a module; modules carrying it are queried with QueryModules&lt;IWellPlate&gt;()
    /// or GetChildObjects&lt;IWellPlate&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IWellPlate")]
    public interface IWellPlate : ICapability
    {
    }
}
