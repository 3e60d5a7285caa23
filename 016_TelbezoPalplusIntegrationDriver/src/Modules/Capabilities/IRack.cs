using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IRack of a module; modules carrying it are queried with QueryModules&lt;IRack&gt;()
    /// or GetChildObjects&lt;IRack&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IRack")]
    public interface IRack : ITray
    {
    }
}
