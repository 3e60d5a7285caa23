using System;

using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V413
{
    /// <summary>
    /// Running jobs strategy based on the sequence started and finished events of the execution service.
    /// </summary>
    internal class RunningJobsStrategyV413 : IRunningJobsStrategy, IDisposable
    {
        /// <summary>
        /// Processor providing the execution service.
        /// </summary>
        private readonly IJobProcessorInternal _processor;

        /// <summary>
        /// Flag for a running sequence.
        /// </summary>
        private bool _sequenceRunning;

        /// <summary>
        /// Fires when a sequence has started or finished.
        /// </summary>
        public event EventHandler<EventArgs> IdleStateChanged;

        /// <summary>
        /// Construction.
        /// </summary>
        /// <param name="jobProcessor">IJobProcessorInternal to use.</param>
        public RunningJobsStrategyV413([NotNull] IJobProcessorInternal jobProcessor)
        {
            if (jobProcessor == null)
            {
                throw new ArgumentNullException(nameof(jobProcessor));
            }

            _processor = jobProcessor;

            // The constructor subscribes straight away, so a missing execution service has to fail
            // here and not on the first event.
            if (_processor.ExecutionService == null)
            {
                throw new ArgumentNullException($"ExecutionService not assigned in {nameof(jobProcessor)}");
            }

            // Each subscription made here must be removed in Dispose. Otherwise the execution
            // service keeps this instance alive and keeps invoking it.
            _processor.ExecutionService.SequenceStarted += ExecutionService_SequenceStarted;
            _processor.ExecutionService.SequenceFinished += ExecutionService_SequenceFinished;
        }

        /// <summary>
        /// For diagnostics purposed only
        /// </summary>
        /// <returns>Strategy name.</returns>
        public override string ToString()
        {
            return "Running Jobs Strategy based on ExecutionServices SequenceStarted and SequenceFinished events.";
        }

        /// <summary>
        /// Cleanup.
        /// </summary>
        public void Dispose()
        {
            _processor.ExecutionService.SequenceStarted -= ExecutionService_SequenceStarted;
            _processor.ExecutionService.SequenceFinished -= ExecutionService_SequenceFinished;
        }

        /// <summary>
        /// True while a sequence is running.
        /// </summary>
        public bool HasSamplesRunning => _sequenceRunning;

        /// <summary>
        /// Sample states are not used by this strategy.
        /// </summary>
        /// <param name="sampleState">SampleState</param>
        public void UpdateSampleState(SampleState sampleState)
        {
        }

        /// <summary>
        /// Reset the status. I.e. for a new session.
        /// </summary>
        public void Reset()
        {
            _sequenceRunning = false;
        }

        /// <summary>
        /// A sequence has started.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Details.</param>
        private void ExecutionService_SequenceStarted(object sender, SequenceEventArgs e)
        {
            // There is no counter here. Overlapping sequences share this one flag, so the first
            // finish clears it even if another sequence is still running.
            _sequenceRunning = true;
            // The event fires on every start, even when the flag was already true.
            IdleStateChanged?.Invoke(this, e);
        }

        /// <summary>
        /// A sequence has finished.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Details.</param>
        private void ExecutionService_SequenceFinished(object sender, SequenceEventArgs e)
        {
            _sequenceRunning = false;
            IdleStateChanged?.Invoke(this, e);
        }
    }
}
