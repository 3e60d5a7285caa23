namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Defines parts of the robot
    /// </summary>
    public enum RobotPart
    {
        /// <summary>
        /// None is the default, zero value.
        /// </summary>
        None,
        Head,
        Tool,
        ToolTip
    }
}
