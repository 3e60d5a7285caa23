using System.IO;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Interface to start async script execution on
    /// </summary>
    public interface IExecutable
    {
        /// <summary>
        /// Starts execution asynchronously. Completion is reported through the callbacks passed in,
        /// so the caller must not expect the script to have run when this method returns.
        /// </summary>
        void BeginExecute(IActionBlockCallbacks actionBlockCallbacks, ActionBlockType actionBlockType, RobotHead robotHead);

        /// <summary>
        /// Gets the file info object associated with the execution log of an executable.
        /// Returns null if there is no execution log.
        /// </summary>
        FileInfo ExecutionLog { get; }
    }
}
