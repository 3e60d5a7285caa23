namespace Telbezo.Palplus.LocalTerminal.Application.Main
{
    using Utilities;


    /// <summary>
    /// interface for the Robot Arm resource being reassigned to a teaching context
    /// </summary>
    public interface IAssignRobotResource
    {
        /// <summary>
        /// Write-only; hands the robot arm model to the teaching context that receives it.
        /// </summary>
        IRobotArmModel RobotArmModel { set; }
    }
}
