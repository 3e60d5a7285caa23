namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the replacement of unavailable tools.
    /// </summary>
    public class ReplaceUnavailToolsScreenView : SimpleScreenView
    {
    }
}
