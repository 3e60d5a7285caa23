namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Shows the script list.
    /// </summary>
    public class ScriptListScreenView : SimpleScreenView
    {
    }
}
