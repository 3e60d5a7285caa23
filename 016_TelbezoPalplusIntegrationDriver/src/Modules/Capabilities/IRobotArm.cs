using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// Capability IRobotArm of a module; modules carrying it are queried with QueryModules&lt;IRobotArm&gt;()
    /// or GetChildObjects&lt;IRobotArm&gt;().
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Capability, "IRobotArm")]
    public interface IRobotArm : ICapability
    {
    }
}
