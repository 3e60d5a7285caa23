namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the robot arm choice.
    /// </summary>
    public class RobotResourcesSelectorView : SimpleScreenView
    {
    }
}
