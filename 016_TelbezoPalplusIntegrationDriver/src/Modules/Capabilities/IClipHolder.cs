using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IClipHolder of a module; modules carrying it are queried with QueryModules&lt;IClipHolder&gt;()
    /// or GetChildObjects&lt;IClipHolder&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IClipHolder")]
    public interface IClipHolder : ICapability
    {
    }
}
