using System;

using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V46
{
    [PublicAPI]
    internal class JobBatchV46 : JobBatch, IJobInfoBatch
    {
        private bool _hasCompleted;
        private DateTime? _completionDateTime;

        public JobBatchV46(IJobProcessorInternal processor) : base(processor)
        {
        }

        /// <summary>
        /// Finalizer.
        /// </summary>
        ~JobBatchV46()
        {
            // Dispose also runs from the finalizer, on the finalizer thread.
            Dispose();
        }

        /// <summary>
        /// The batch will be completed as soon as all samples are done / idle::1.
        /// </summary>
        public override bool HasCompleted => _hasCompleted;

        /// <summary>
        /// Time elapsed since the batch had been completed, zero if not completed.
        /// </summary>
        public override TimeSpan ElapsedTimeSinceFinalEvent
        {
            get
            {
                // Before SetCompleted this returns zero, so a caller cannot tell "just completed"
                // from "not completed".
                if (!_completionDateTime.HasValue)
                {
                    return TimeSpan.Zero;
                }

                // This uses local time, so a clock or daylight saving change between completion
                // and the query skews the result. For example, completing at 10:00:00 and asking
                // at 10:00:05 gives 5 seconds.
                return DateTime.Now - _completionDateTime.Value;
            }
        }

        /// <summary>
        /// Add a single job to a given batch.
        /// Required to apply V46.JobInfoV46
        /// </summary>
        /// <param name="sampleId">SampleId to add.</param>
        /// <param name="sampleObject">Sample to add.</param>
        /// <param name="location">Location of sample.</param>
        /// <returns>The new job object.</returns>
        public override JobInfo CreateJob(string sampleId, ISampleDescription sampleObject, ISamplePosition location)
        {
            return new JobInfoV46(sampleId, sampleObject, location, Processor, this);
        }

        /// <summary>
        /// Set status to completed.
        /// </summary>
        public override void SetCompleted()
        {
            // Calling this a second time moves the completion time forward. The V46 strategy
            // avoids that by checking HasCompleted first.
            _hasCompleted = true;
            _completionDateTime = DateTime.Now;
        }
        
    }
}
