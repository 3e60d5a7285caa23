namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the terminal keys help.
    /// </summary>
    public class HelpScreenView : SimpleScreenView
    {
    }
}
