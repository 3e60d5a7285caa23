namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the module template import screen.
    /// </summary>
    public class ImportTemplatesScreenView : SimpleScreenView
    {
    }
}
