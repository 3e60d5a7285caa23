namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the backup copy screen.
    /// </summary>
    public class CopyBackupScreenView : SimpleScreenView
    {
    }
}
