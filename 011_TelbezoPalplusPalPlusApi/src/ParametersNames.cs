/*
 * Holds the parameter and interface key names used inside this assembly. Each field holds text
 * equal to its own name, so the keys can be referred to without repeating string literals.
 */
namespace Telbezo.Palplus.PalPlusApi
{
    internal static class ParametersNames
    {
        public static string IToolControl = "IToolControl";
        public static string IParkSlot = "IParkSlot";
        public static string IRobotArm = "IRobotArm";
        public static string ToolMountingState = "ToolMountingState";
        public static string HasSmartInterface = "HasSmartInterface";
        public static string ToolControlRsi = "ToolControlRsi";
        public static string ToolControl = "ToolControl";
        public static string AdapterControl = "AdapterControl";
    }
}
