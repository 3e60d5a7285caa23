using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IPlugInLightObject of a module; modules carrying it are queried with QueryModules&lt;IPlugInLightObject&gt;()
    /// or GetChildObjects&lt;IPlugInLightObject&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IPlugInLightObject")]
    public interface IPlugInLightObject : ICapability
    {
    }
}
