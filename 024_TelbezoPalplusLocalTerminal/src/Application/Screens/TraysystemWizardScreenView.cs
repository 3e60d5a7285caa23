namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the tray system set-up.
    /// </summary>
    public class TraysystemWizardScreenView : SimpleScreenView
    {
    }
}
