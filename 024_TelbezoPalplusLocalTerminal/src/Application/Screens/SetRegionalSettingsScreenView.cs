namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the regional settings.
    /// </summary>
    public class SetRegionalSettingsScreenView : SimpleScreenView
    {
    }
}
