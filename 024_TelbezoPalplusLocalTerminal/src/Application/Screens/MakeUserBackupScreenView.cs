namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the backup screen.
    /// </summary>
    public class MakeUserBackupScreenView : SimpleScreenView
    {
    }
}
