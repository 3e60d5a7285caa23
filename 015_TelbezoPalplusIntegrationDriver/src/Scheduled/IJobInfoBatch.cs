using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Job information batch interface
    /// </summary>
    public interface IJobInfoBatch : IEnumerable<IJobInfo>
    {
        string BatchId { get; }

        /// <summary>
        /// This is true if any job in the batch was skipped. Each IJobInfo.SequenceAborted tells
        /// whether a skip also aborted the sequence.
        /// </summary>
        bool HasSkippedSample { get; }

        /// <summary>
        /// True if any job has been aborted.
        /// </summary>
        bool IsAborted { get; }

        /// <summary>
        /// Poll this flag or block with Wait(). Wait(int) returns false when the timeout runs out
        /// first.
        /// </summary>
        bool HasCompleted { get; }


        /// <summary>
        /// Look jobs up by sample id. JobIDs lists the ids that can be passed here.
        /// </summary>
        IJobInfo GetJobInfo(string sampleId);

        /// <summary>
        /// Get Jobs
        /// </summary>
        IEnumerable<IJobInfo> Jobs { get; }

        /// <summary>
        /// Get job ids
        /// </summary>
        IEnumerable<string> JobIDs { get; }

        /// <summary>
        /// Job count
        /// </summary>
        int JobCount { get; }

        /// <summary>
        /// Callback if batch completed
        /// </summary>
        event EventHandler<JobBatchEventArgs> BatchCompleted;

        /// <summary>
        /// Callback if job updated.
        /// </summary>
        event EventHandler<JobEventArgs> JobUpdated;

        /// <summary>
        /// Wait untill done.
        /// </summary>
        void Wait();

        /// <summary>
        /// Wait
        /// </summary>
        /// <param name="milliSecondsTimeOut">Timeout</param>
        /// <returns>true if success, otherwise false</returns>
        bool Wait(int milliSecondsTimeOut);

    }
}
