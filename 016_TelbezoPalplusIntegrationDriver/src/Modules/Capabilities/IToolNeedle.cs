using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IToolNeedle of a module; modules carrying it are queried with QueryModules&lt;IToolNeedle&gt;()
    /// or GetChildObjects&lt;IToolNeedle&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IToolNeedle")]
    public interface IToolNeedle : ICapability
    {
    }
}
