using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// The Batch's time status.
    /// </summary>
    public class BatchTimingStatus
    {
        /// <summary>
        /// The PAL offset and both batch times go to one JobEndTimeCalculator, so RemainingTime is
        /// computed from them on every read rather than stored.
        /// </summary>
        internal BatchTimingStatus(TimeSpan palOffset, DateTime batchStartTime, DateTime batchEndTime, JobTimingStatus currentSample, JobTimingStatus nextSample)
        {
            // Only this calculator keeps the batch times; the current and next job statuses carry
            // their own times.
            _totalRemainingTime = new JobEndTimeCalculator(palOffset, batchStartTime, batchEndTime);
            CurrentJobTiming = currentSample;
            NextJobTiming = nextSample;
        }

        /// <summary>
        /// The Instance corresponding to empty batch start and end times.
        /// </summary>
        public static readonly BatchTimingStatus Empty = new BatchTimingStatus(TimeSpan.Zero, DateTime.MinValue, DateTime.MinValue, new JobTimingStatus(), new JobTimingStatus());

        /// <summary>
        /// The remaining time until all jobs in the batch are completed.
        /// </summary>
        public TimeSpan RemainingTime { get { return _totalRemainingTime.RemainingTime; } }
        /// <summary>
        /// The status of the current job.
        /// </summary>
        public JobTimingStatus CurrentJobTiming { get; private set; }

        /// <summary>
        /// The status of the next job.
        /// </summary>
        public JobTimingStatus NextJobTiming { get; private set; }

        /// <summary>
        /// Returns a readable representation of the instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Empty is matched by reference, so a separate instance built with the same minimum
            // times still prints its full details.
            if (ReferenceEquals(this, Empty))
                return "<BatchTimingStatus Empty>";
            return string.Format("<BatchTimingStatus Current={0} Next={1} Total Remaining:{2}>", CurrentJobTiming, NextJobTiming, RemainingTime);
        }

        readonly JobEndTimeCalculator _totalRemainingTime;
    }
}
