/*
 * Holds string constants: a robot resource parameter name and identifiers for the left and right
 * robot arms.
 */
namespace Telbezo.Palplus.PalPlusObjects
{
    public static class ResourceIdentification
    {
        public const string ROBOT_RESOURCE_PARAM_NAME = "Identification";
        public const string ROBOT_ARM_LEFT = "RobotArmLeft";
        public const string ROBOT_ARM_RIGHT = "RobotArmRight";
    }
}
