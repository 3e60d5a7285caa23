using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Modules;

namespace Telbezo.Palplus.Integration.Driver.Modules
{
    /// <summary>
    /// The module of the collision avoidance system of the robot. The description name here must match TypeName below.
    /// </summary>
    [DriverModelObject(DriverModelObjectType.Module, "CollisionAvoidanceSystemDescription")]
    public class CollisionAvoidanceSystem : DynamicModule
    {
        internal CollisionAvoidanceSystem() : base()
        {
        }

        /// <summary>
        /// This value must stay equal to the attribute's description string above.
        /// </summary>
        public static string TypeName { get { return "CollisionAvoidanceSystemDescription"; } }
    }
}
