namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Shows the local scripts menu.
    /// </summary>
    public class LocalScriptMenuScreenView : SimpleScreenView
    {
    }
}
