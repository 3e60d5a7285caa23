using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IPlugInObject of a module; modules carrying it are queried with QueryModules&lt;IPlugInObject&gt;()
    /// or GetChildObjects&lt;IPlugInObject&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IPlugInObject")]
    public interface IPlugInObject : ICapability
    {
    }
}
