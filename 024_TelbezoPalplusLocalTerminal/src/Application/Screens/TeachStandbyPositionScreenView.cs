namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the standby position teaching page.
    /// </summary>
    public class TeachStandbyPositionScreenView : SimpleScreenView
    {
    }
}
