namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the configuration reset screen.
    /// </summary>
    public class ResetConfigurationScreenView : SimpleScreenView
    {
    }
}
