using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Interface for a run that can be paused and resumed while running, if pause is currently allowed.
    /// </summary>
    public interface IPausable
    {
        /// <summary>
        /// Requests to pause this workflow.
        /// </summary>
        void RequestPause();

        /// <summary>
        /// Resumes this workflow after a pause.
        /// </summary>
        void ResumeAfterPause();

        /// <summary>
        /// Called when a pause procedure has been started.
        /// </summary>
        event EventHandler PauseStarted;

        /// <summary>
        /// Provides the current pause state.
        /// </summary>
        PauseState PauseState { get; }
    }
}
