using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Internal contract for a batch of jobs used by the scheduler.
    /// </summary>
    internal interface IJobBatchInternal : IJobInfoBatch
    {
        /// <summary>
        /// Looks up a job in the batch by its id.
        /// </summary>
        IJobInfo this[string jobId] { get; }

        /// <summary>
        /// Prepares the batch before it is run.
        /// </summary>
        void InitializeStart();

        /// <summary>
        /// [ HACK ]
        /// This code generates the overlapping interdependency constraints inside the queue
        /// so that the scheduling can be performed properly. Its based upon the current constraint
        /// for Lc.Gc sequence. Which synchronizes the batch of sample calls if Overlapping is TRUE.
        /// </summary>
        bool QueueNeedsOverlapping { get; set; }

        /// <summary>
        /// Id of the sequence; set through SetSequenceId.
        /// </summary>
        uint SequenceId { get;  }

        /// <summary>
        /// Sets the sequence id together with its kind.
        /// </summary>
        void SetSequenceId(JobSequenceIdType type, uint sequenceId);

        /// <summary>
        /// Returns the samples of the batch.
        /// </summary>
        IEnumerable<ISampleDescription> ToSamples();

        /// <summary>
        /// Time since the last event of the batch.
        /// </summary>
        TimeSpan ElapsedTimeSinceFinalEvent { get; }

        /// <summary>
        /// Tells whether the batch runs as a sequence.
        /// </summary>
        bool IsBatchSequenceType { get; }

        /// <summary>
        /// Adds a sample at a vial position and returns its job.
        /// </summary>
        IJobInfo AddSample(string sampleId, ISampleDescription sampleObject, ISamplePosition location);

        /// <summary>
        /// Removes the sample with this id.
        /// </summary>
        void RemoveSample(string sampleId);

        /// <summary>
        /// Tells whether a sample with this id is in the batch.
        /// </summary>
        bool HasSample(string sampleId);

        /// <summary>
        /// Waits up to the timeout for the batch to start and tells whether it did.
        /// </summary>
        bool WaitToBeStarted(int timeoutMilliseconds);

        /// <summary>
        /// Marks the batch as completed.
        /// </summary>
        void SetCompleted();
    }
}
