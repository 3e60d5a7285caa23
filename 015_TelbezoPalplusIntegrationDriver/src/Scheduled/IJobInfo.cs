using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Objects.Definitions;
using Telbezo.Palplus.PalPlusObjects.Spezialized;

namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Scheduler job info interface.
    /// </summary>
    public interface IJobInfo
    {
        /// <summary>
        /// Several members below describe the same job. JobState and JobResult are enums,
        /// HasCompleted and HasError are flags, and ErrorType is a JobErrorTypes value whose
        /// members match the ProcessingError, ValidationError and RuntimeError strings.
        /// </summary>
        string MethodName { get; }

        /// <summary>
        /// Sample parameters or attributes of sample module the same as known from Derivations of Extensions.
        /// </summary>
        IParameterCollection SampleParameters { get; }

        /// <summary>
        /// Get a back reference to batch info.
        /// </summary>
        IJobInfoBatch Batch { get; }

        /// <summary>
        /// The collected errors that have happened.
        /// </summary>
        /// <remarks>
        /// Since all errors are reported via the exception mechanism, this safe access to all errors
        /// will return at most a collection with one element.
        /// </remarks>
        IEnumerable<IDriverRuntimeError> Errors { get; }

        /// <summary>
        /// Unique id of sample
        /// </summary>
        string JobId { get; }

        /// <summary>
        /// Job status
        /// </summary>
        PalPlusSampleState JobState { get; }

        /// <summary>
        /// Job result
        /// </summary>
        PalPlusSampleResult JobResult { get; }

        /// <summary>
        /// Estimated remaining time
        /// </summary>
        TimeSpan RemainingTime { get; }

        /// <summary>
        /// True if skipped.
        /// </summary>
        bool SkippedSample { get; }

        /// <summary>
        /// True if sequence aborted because of skipped sample
        /// </summary>
        bool SequenceAborted { get; }

        /// <summary>
        /// run data here
        /// </summary>
        /// <returns></returns>
        ISamplePosition SampleLocation { get; }

        /// <summary>
        /// Retrieve the result
        /// </summary>
        /// <returns></returns>
        object RetrieveResult();

        /// <summary>
        /// Retrieve the execution Log
        /// </summary>
        /// <returns></returns>
        string GetExecutionLog();

        /// <summary>
        /// Error type of job.
        /// </summary>
        JobErrorTypes ErrorType { get; }

        /// <summary>
        /// Types error message.
        /// </summary>
        string ErrorMessage { get; }

        /// <summary>
        /// Processing error.
        /// </summary>
        string ProcessingError { get; }

        /// <summary>
        /// Validation Errors
        /// </summary>
        string ValidationError { get; }

        /// <summary>
        /// Runtime Errors
        /// </summary>
        string RuntimeError { get; }

        /// <summary>
        /// True if sample is done
        /// </summary>
        bool HasCompleted { get; }

        /// <summary>
        /// True if sample has error
        /// </summary>
        bool HasError { get; }
    }
}
