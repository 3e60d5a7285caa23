namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the installation task list.
    /// </summary>
    public class InstallationScreenView : SimpleScreenView
    {
    }
}
