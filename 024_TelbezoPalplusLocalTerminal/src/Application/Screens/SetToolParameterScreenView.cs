namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Shows the tool parameter page.
    /// </summary>
    public class SetToolParameterScreenView : SimpleScreenView
    {
    }
}
