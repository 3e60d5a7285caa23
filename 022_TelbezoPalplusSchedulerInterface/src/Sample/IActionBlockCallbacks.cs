using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// These are the callbacks an executable receives through BeginExecute. The finished callback
    /// can be replaced through its setter, while the jitter callback is read-only.
    /// </summary>
    public interface IActionBlockCallbacks
    {
        /// <summary>
        /// Retrieves the action block callback method on action block finished.
        /// </summary>
        AsyncCallback OnActionBlockFinishedCallback { get; set; }

        /// <summary>
        /// Retrieves the action block callback method on action block jitter.
        /// </summary>
        AsyncCallback OnActionBlockJitteredCallback { get; }
    }
}
