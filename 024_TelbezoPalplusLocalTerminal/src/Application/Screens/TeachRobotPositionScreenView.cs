namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the robot arm position teaching page.
    /// </summary>
    public class TeachRobotPositionScreenView : SimpleScreenView
    {
    }
}
