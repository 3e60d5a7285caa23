using System;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Event Args for functions that analayze the timie of a batch of jobs.
    /// </summary>
    public class JobBatchTimingUpdatedEventArgs : EventArgs
    {
        /// <summary>
        /// The active jobs are copied into a list here, so a lazy sequence is enumerated once and
        /// later changes to the source do not show up in the event.
        /// </summary>
        internal JobBatchTimingUpdatedEventArgs(BatchTimingStatus batchTimingStatus, IEnumerable<JobTimingStatus> activeJobs)
        {
            this.BatchTimingStatus = batchTimingStatus;
            // A null activeJobs throws here, so callers must pass an empty sequence when there are
            // no active jobs.
            ActiveJobs = activeJobs.ToList();
        }

        /// <summary>
        /// The updated status.
        /// </summary>
        public BatchTimingStatus BatchTimingStatus { get; private set; } 
        /// <summary>
        /// A list of the active jobs.
        /// </summary>
        public IEnumerable<JobTimingStatus> ActiveJobs { get; private set; }
    }
}
