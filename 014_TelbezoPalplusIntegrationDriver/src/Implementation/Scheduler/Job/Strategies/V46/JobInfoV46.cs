using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V46
{
    /// <summary>
    /// Lowlevel outer world access to job/sample details. Extended for FW 4.6 
    /// </summary>
    [PublicAPI]
    internal class JobInfoV46 : JobInfo
    {
        /// <summary>
        /// New Support for FW >4.5 flags
        /// </summary>
        private bool? _isAborted = false;

        /// <summary>
        /// Construct session information.
        /// </summary>
        /// <param name="jobId">ID of the associated job.</param>
        internal JobInfoV46(string jobId) : base(jobId)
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
        internal JobInfoV46(string jobId, ISampleDescription jobObject, ISamplePosition location, IJobProcessorInternal processor, JobBatch batch)
            : base(jobId, jobObject, location, processor, batch)
        {
        }

        /// <summary>
        /// Determine if the sample was skipped during sample execution, because its location had changed.
        /// </summary>
        public override bool SkippedSample => LogData != null && LogData.SkippedSample;

        /// <summary>
        /// Determine if the sequence was aborted because sample location had changed.
        /// </summary>
        public override bool SequenceAborted
        {
            get
            {
                // LogData takes priority over the flag. Once log data exists, SetSequenceAborted
                // no longer changes what this returns.
                if (LogData != null)
                {
                    return LogData.SequenceAborted;
                }

                // The field is initialised to false and only ever set from a bool, so it always
                // has a value and the final false is a fallback.
                if (_isAborted.HasValue)
                {
                    return _isAborted.Value;
                }

                return false;
            }
        }

        /// <summary>
        /// Set the Flag.
        /// </summary>
        /// <param name="abort">true to abort.</param>
        public override void SetSequenceAborted(bool abort)
        {
            _isAborted = abort;
        }
    }
}
