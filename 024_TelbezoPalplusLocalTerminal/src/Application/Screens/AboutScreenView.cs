namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the about information.
    /// </summary>
    public class AboutScreenView : SimpleScreenView
    {
    }
}
