using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    /// <summary>
    /// Job data that only the scheduler may change.
    /// </summary>
    internal interface IJobInfoInternal : IJobInfo
    {
        /// <summary>
        /// Represents the current State of the job during processing - only internal access
        /// </summary>
        PalPlusSampleState JobState { get; set; }

        /// <summary>
        /// Sets the processing error.
        /// </summary>
        /// <value>
        /// The processing error.
        /// </value>
        string ProcessingError { get; set; }

        /// <summary>
        /// Sets the validation error.
        /// </summary>
        /// <value>
        /// The validation error.
        /// </value>
        string ValidationError { get; set; }

        /// <summary>
        /// Returns a readable name for the job for display and error message purposes
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Execution log of the job; set through SetExecutionLogData.
        /// </summary>
        IExecutionLogData LogData { get; }

        /// <summary>
        /// Stores the execution log of the job.
        /// </summary>
        void SetExecutionLogData(IExecutionLogData executionLogData);

        /// <summary>
        /// Marks whether the job's sequence was aborted.
        /// </summary>
        void SetSequenceAborted(bool abort);
    }
}
