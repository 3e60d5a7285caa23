namespace Telbezo.Palplus.LocalTerminal.Application.Main.JobExecution
{
    /// <summary>
    /// defines the interface to be used by a job observing ui
    /// </summary>
    public interface IJobObservingScreen
    {
        /// <summary>
        /// gets called once the status message change
        /// </summary>
        /// <param name="statusMessage"></param>
        void OnStatusMessageChanged(string statusMessage);

        /// <summary>
        /// gets called once the error message has changed
        /// </summary>
        /// <param name="message"></param>
        void OnErrorMessageChanged(string message);
    }
}
