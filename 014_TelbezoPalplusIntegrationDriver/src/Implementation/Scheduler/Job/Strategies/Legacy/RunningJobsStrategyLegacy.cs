using System;
using System.Threading;

using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    /// <summary>
    /// Clean, lightweight replacement for <see cref="RunningJobsObserver"/>.
    /// Should be fine for all driver versions (there is newer strategies per version which should be more clen and future ready!)
    /// </summary>
    internal class RunningJobsStrategyLegacy : IRunningJobsStrategy
    {
        /// <summary>
        /// Fires when the running samples counter reaches zero or one.
        /// </summary>
        public event EventHandler<EventArgs> IdleStateChanged;

        /// <summary>
        /// Internal counter for running jobs.
        /// </summary>
        private int _jobsRunning;

        /// <summary>
        /// Default strategy.
        /// </summary>
        public RunningJobsStrategyLegacy()
        {
            
        }

        /// <summary>
        /// For diagnostics purposed only
        /// </summary>
        /// <returns>Strategy name.</returns>
        public override string ToString()
        {
            return "Legacy running Jobs Strategy with Samples counter.";
        }

        /// <summary>
        /// Currently running Samples. Maybe unclean due to backwards compatibility mode.
        /// </summary>
        public bool HasSamplesRunning => _jobsRunning > 0;

        /// <summary>
        /// Reset the status. I.e. for a new session.
        /// </summary>
        public void Reset()
        {
            Interlocked.Exchange(ref _jobsRunning, 0);
        }

        /// <summary>
        /// Update the running samples counter from a sample state.
        /// </summary>
        /// <param name="aSampleState">SampleState</param>
        public void UpdateSampleState(SampleState aSampleState)
        {
            // Only Running increments the counter, and five end states decrement it. Any other
            // state leaves the count unchanged but can still fire IdleStateChanged below.
            switch (aSampleState)
            {
                case SampleState.Running:
                    IncrementRunningSamples();
                    break;

                case SampleState.Refused:   // Skipped
                case SampleState.Aborted:
                case SampleState.Error:     // Terminated
                case SampleState.Deleted:   // Cancelled
                case SampleState.Done:      // Idle
                    DecrementRunningSamples();
                    break;
                default:
                    break;
            }
            
            // Note: This will fire even if not assigned to batch. Which batch was "Silent" during sequence.
            if (_jobsRunning == 0 || _jobsRunning == 1)
            {
                IdleStateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void IncrementRunningSamples()
        {
            // The check and the increment are two separate steps. A Reset in between can leave the
            // counter off by one.
            if (_jobsRunning >= 0)
            {
                Interlocked.Increment(ref _jobsRunning);
            }
        }

        private void DecrementRunningSamples()
        {
            // A decrement at zero is ignored, so an extra end state can never make the count
            // negative.
            if (_jobsRunning > 0)
            {
                Interlocked.Decrement(ref _jobsRunning);
            }
        }


        /// <summary>
        /// Cleanup.
        /// </summary>
        public void Dispose()
        {
            
        }
    }
}
