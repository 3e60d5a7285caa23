using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Progress of a connection of the driver to the instrument (IRemoteService.ConnectionProgress).
    /// </summary>
    public class ConnectionProgressArgs : EventArgs
    {
        internal ConnectionProgressArgs(string statusText, int completed, int totalTasks)
        {
            StatusText = statusText;
            Completed = completed;
            TotalTasks = totalTasks;
        }

        /// <summary>
        /// Text of the current connection step.
        /// </summary>
        public string StatusText { get; private set; }

        /// <summary>
        /// Number of the connection steps done.
        /// </summary>
        public int Completed { get; private set; }

        /// <summary>
        /// Number of all connection steps.
        /// </summary>
        public int TotalTasks { get; private set; }
    }
}
