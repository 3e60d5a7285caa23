namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Shows the script type list.
    /// </summary>
    public class ScriptTypeListScreenView : SimpleScreenView
    {
    }
}
