using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    /// <summary>
    /// Lowlevel outer world access to job/sample details. Legacy version for use with older FW releases.
    /// </summary>
    [PublicAPI]
    internal class JobInfoLegacy : JobInfo
    {
        /// <summary>
        /// flag skipped
        /// </summary>
        private bool _skippedSample;

        /// <summary>
        /// flag abort
        /// </summary>
        private bool _sequenceAborted;

        /// <summary>
        /// Construct session information.
        /// </summary>
        /// <param name="jobId">ID of the associated job.</param>
        internal JobInfoLegacy(string jobId) : base(jobId)
        {
        }

        /// <summary>
        /// Construct job info. This is a live-object, properties will reflect the current status.
        /// </summary>
        /// <remarks>
        ///     Precondition: Job must already be in job datatable, caller must verify!
        ///                   This is usually handled by <see cref="JobBatch.TryAddChild" />.
        /// </remarks>
        /// <param name="jobId">ID of the associated job.</param>
        /// <param name="jobObject">The sample itself.</param>
        /// <param name="location">Location of the sample</param>
        /// <param name="processor">The Context. We need access to the jobtable.</param>
        /// <param name="batch">The instance should be added to the batch. </param>
        internal JobInfoLegacy(string jobId, ISampleDescription jobObject, ISamplePosition location, IJobProcessorInternal processor, JobBatch batch)
            : base(jobId, jobObject, location, processor, batch)
        {
        }

        /// <summary>
        /// Hold information an information was received.
        /// </summary>
        internal bool SequenceTerminated { get; set; }

        /// <summary>
        /// This flag is only set through SetSampleSkipped and never goes back to false.
        /// </summary>
        public override bool SkippedSample => _skippedSample;

        /// <summary>
        /// Only needed for legacy strategy tracking for timeout!
        /// 
        /// This allows to inform observer and the RunProcessor::TryRunStopEvent to not try do a
        /// runstop for already cancelled samples.
        /// </summary>
        internal void SetSampleSkipped()
        {
            // This marks the sample skipped, so later run-stop handling leaves out samples that
            // were already cancelled.
            _skippedSample = true;
        }

        public override bool SequenceAborted => _sequenceAborted;

        public override void SetSequenceAborted(bool abort)
        {
            _sequenceAborted = abort;
        }
    }
}
