using System;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies
{
    /// <summary>
    /// Tracks any running jobs and monitors for when there are no jobs currently running.
    /// </summary>
    internal interface IRunningJobsStrategy
    {
        /// <summary>
        /// indicates if there are any samples running
        /// </summary>
        bool HasSamplesRunning { get; }

        /// <summary>
        /// Occurs when no samples are running and the processor is idle.
        /// </summary>
        event EventHandler<EventArgs> IdleStateChanged;

        /// <summary>
        /// Updates the state of a sample within the running jobs strategy
        /// </summary>
        /// <param name="sampleState"></param>
        void UpdateSampleState(SampleState sampleState);

        /// <summary>
        /// resets the running jobs strategy
        /// </summary>
        void Reset();

    }
}
