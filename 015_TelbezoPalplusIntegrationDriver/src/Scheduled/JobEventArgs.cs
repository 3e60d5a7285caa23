using System;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// A job (sample) of the scheduler was updated.
    /// </summary>
    public class JobEventArgs : EventArgs
    {
        internal JobEventArgs(IJobInfo jInfo)
        {
            JobInfo = jInfo;
        }

        public IJobInfo JobInfo { get; private set; }

        /// <summary>
        /// True when the update changes the sequence of the batch (not only the job itself).
        /// </summary>
        public bool AffectsSequence { get; set; }
    }

    /// <summary>
    /// A batch of jobs was started or completed.
    /// </summary>
    public class JobBatchEventArgs : EventArgs
    {
        internal JobBatchEventArgs(IJobInfoBatch batch)
        {
            Batch = batch;
        }

        public IJobInfoBatch Batch { get; private set; }
    }
}
