namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the robot arms' homing strategies.
    /// </summary>
    public class SetHomingStrategyScreenView : SimpleScreenView
    {
    }
}
