namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Shows the job list.
    /// </summary>
    public class JobListScreenView : SimpleScreenView
    {
    }
}
