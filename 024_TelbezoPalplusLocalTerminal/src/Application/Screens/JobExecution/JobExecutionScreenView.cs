namespace Telbezo.Palplus.LocalTerminal.Application.Screens.JobExecution
{
    /// <summary>
    /// Shows the job execution progress.
    /// </summary>
    public class JobExecutionScreenView : SimpleScreenView
    {
    }
}
