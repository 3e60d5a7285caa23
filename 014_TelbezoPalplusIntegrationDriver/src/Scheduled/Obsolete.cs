/*
 * Keeps older scheduling status types and an older job-info interface available to existing
 * callers, each marked Obsolete with a pointer to its replacement. None of the classes carry data:
 * their internal constructors store nothing, so their properties keep default values, and the one
 * computed property throws. The interface only declares members; nothing here implements it.
 */
using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    [Obsolete("Use BatchTimingStatus")]
    public class SchedulerSequenceStatus
    {
        /// <summary>
        /// Internal, so only this assembly can create instances; the empty body leaves CurrentJob
        /// and NextJob as null.
        /// </summary>
        internal SchedulerSequenceStatus(TimeSpan palOffset, DateTime sequenceEnd, JobTimingStatus currentSample, JobTimingStatus nextSample)
        {
        }

        [Obsolete("Use CurrentJobTiming of BatchTimingStatus")]
        public SequenceJobStatus CurrentJob { get; private set; }

        [Obsolete("Use NextJobTiming of BatchTimingStatus")]
        public SequenceJobStatus NextJob { get; private set; }
    }

    [Obsolete("Use JobBatchTimingUpdatedEventArgs")]
    public class JobSequenceEventArgs : EventArgs
    {
        /// <summary>
        /// The arguments are not stored, so SequenceStatus and ActiveJobs read as null.
        /// </summary>
        internal JobSequenceEventArgs(SchedulerSequenceStatus sequenceStatus, IEnumerable<SequenceJobStatus> activeJobs)
        {
        }

        [Obsolete("Use BatchTimingStatus of JobBatchTimingUpdatedEventArgs")]
        public SchedulerSequenceStatus SequenceStatus { get; private set; }

        public IEnumerable<SequenceJobStatus> ActiveJobs { get; private set; }
    }

    [Obsolete("Use JobTimingStatus")]
    public class SequenceJobStatus
    {
        /// <summary>
        /// Every read throws NotSupportedException, so remaining time must come from
        /// JobTimingStatus.
        /// </summary>
        public TimeSpan RemainingTime { get {throw new NotSupportedException("This class is Obsolete, use JobTimingStatus");} }
    }

    [Obsolete("Use Use simpler IJobInfo interface")]
    public interface IPalPlusJobInfo
    {
        string JobId { get; }
        PalPlusSampleState JobState { get; }
        PalPlusSampleResult JobResult { get; }
        TimeSpan RemainingTime { get; }
        bool SkippedSample { get; }
        bool SequenceAborted { get; }
        bool SequenceTerminated { get; }
        ISamplePosition SampleLocation { get; }
        /// <summary>
        /// RetrieveResult and GetExecutionLog are methods, unlike the other members, which are
        /// read-only properties.
        /// </summary>
        object RetrieveResult();
        string GetExecutionLog();
        string ErrorMessage { get; }
        string ProcessingError { get; }
        string ValidationError { get; }
        string RuntimeError { get; }
        bool HasCompleted { get; }
        bool HasError { get; }
    }
}
