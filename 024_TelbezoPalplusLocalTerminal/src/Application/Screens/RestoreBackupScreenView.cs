namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the backup restore screen.
    /// </summary>
    public class RestoreBackupScreenView : SimpleScreenView
    {
    }
}
