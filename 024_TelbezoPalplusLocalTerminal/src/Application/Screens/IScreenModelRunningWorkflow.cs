namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    using Telbezo.Palplus.LocalTerminal.Application.Main;


    /// <summary>
    /// defines an interface that is implemented by a screenmodel
    /// in a function of an activating workflow
    /// </summary>
    public interface IScreenModelRunningWorkflow
    {
        /// <summary>
        /// gets the current workflow
        /// </summary>
        ApplicationWorkflowBase Workflow { get; }
    }
}
