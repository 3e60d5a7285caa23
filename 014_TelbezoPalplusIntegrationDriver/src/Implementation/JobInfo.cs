namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Integration.Driver.Exceptions;
    using Telbezo.Palplus.Integration.Driver.Scheduled;
    using Telbezo.Palplus.SampleLibrary;
    using NLog;

    /// <summary>
    /// Represents information about a PAL-Plus Job.
    /// </summary>
    internal class JobInfo : IPalPlusJobInfo
    {
        /// <summary>
        /// The Logger object for this class.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(JobInfo).FullName);

        /// <summary>
        /// The ID of the job. The JobId is an identifier that uniquely identifies a job that is scheduled or started by active system.
        /// </summary>
        private readonly string jobId;

        /// <summary>
        /// Current state of Job
        /// </summary>
        private PalPlusSampleState state;

        /// <summary>
        /// Log Data of the Sample.
        /// </summary>
        private IExecutionLogData logData;

        /// <summary>
        /// Result data of the Palplus sample execution.
        /// </summary>
        private object resultData;

        /// <summary>
        /// Job object (if exists) within PAL-Plus.
        /// </summary>
        private readonly object jobObject;

        /// <summary>
        /// Sample Location data
        /// </summary>
        private readonly ISamplePosition sampleLocation;

        /// <summary>
        /// the validation error text
        /// </summary>
        private string validationError = string.Empty;

        /// <summary>
        /// the processing error text
        /// </summary>
        private string processingError = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="JobInfo" /> class with the provided job id.
        /// </summary>
        /// <param name="jobId">
        /// The job id.
        /// </param>
        internal JobInfo(string jobId)
            : this(jobId, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobInfo" /> class with the provided job id and
        /// underlying old job object.
        /// </summary>
        /// <param name="jobId">
        /// The job id.
        /// </param>
        /// <param name="jobObject">
        /// The underlying PAL-Plus job object.
        /// </param>
        /// <param name="location">
        /// Sample position during execution.
        /// </param>   
        internal JobInfo(string jobId, object jobObject, ISamplePosition location)
        {
            // Only null is rejected; an empty id is accepted.
            if (jobId == null)
            {
                throw new ArgumentNullException("jobId");
            }

            this.jobId = jobId;
            this.logData = null;
            this.jobObject = jobObject;
            // Starting in Unknown keeps HasCompleted false and JobResult Unknown until a state is
            // assigned.
            this.state = PalPlusSampleState.Unknown;
            this.sampleLocation = location;
        }

        /// <summary>
        /// Gets the ID of the job. The JobId is an identifier that uniquely
        /// identifies a job that is scheduled or started by active system.
        /// </summary>
        /// <value>
        /// The ID of the job.
        /// </value>
        public string JobId
        {
            get
            {
                return this.jobId;
            }
        }

        /// <summary>
        /// Gets the display name shown in sample selection tree.
        /// </summary>
        /// <value>
        /// The name of the PalPlus sample.
        /// </value>
        public string DisplayName
        {
            get
            {
                // Empty when no job object was given or it is not an ISample, as with the
                // single-argument constructor.
                var sample = this.jobObject as ISample;
                return sample != null ? sample.DisplayName : string.Empty;
            }
        }

        /// <summary>
        /// Retrieves the results from the sample.
        /// This may vary from sample to sample.
        /// </summary>
        /// <returns>
        /// Retrieves the result data.
        /// </returns>
        public object RetrieveResult()
        {
            return this.resultData;
        }

        /// <summary>
        /// Gets the executed descison tree sample log.
        /// </summary>
        /// <returns>
        /// Decision tree sample execution log
        /// </returns>
        public string GetExecutionLog()
        {
            // Returns null, not an empty string, when no log has been set.
            return this.logData == null
                ? null
                : this.logData.ExecutionLog;
        }

        /// <summary>
        /// Sets the execution log.
        /// </summary>
        /// <param name="executionLogData">The execution log data.</param>
        internal void SetExecutionLog(IExecutionLogData executionLogData)
        {
            // A null argument leaves the earlier log and result untouched. A non-null one replaces
            // the result with its ReturnValue, even when that is null.
            if (executionLogData != null)
            {
                this.resultData = executionLogData.ReturnValue;
                this.logData = executionLogData;
            }
        }

        /// <summary>
        /// Gets the error message from this Job.
        /// </summary>
        /// <value>
        /// The error message associated to this job.
        /// Empty string if no error with this job.
        /// </value>
        public string ErrorMessage
        {
            get
            {
                // Precedence is runtime error, then validation error, then processing error. Only
                // the first non-empty one is returned, so a runtime error hides the other two.
                if (string.IsNullOrEmpty(this.RuntimeError) == false)
                {
                    return this.RuntimeError;
                }

                if (string.IsNullOrEmpty(this.ValidationError) == false)
                {
                    return this.ValidationError;
                }

                if (string.IsNullOrEmpty(this.ProcessingError) == false)
                {
                    return this.ProcessingError;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the processing error message from this Job.
        /// </summary>
        /// <value>
        /// The procssing error message associated to this job.
        /// </value>
        public string ProcessingError
        {
            get
            {
                return this.processingError;
            }

            internal set
            {
                // Null or empty values are ignored, so once set this error cannot be cleared. A
                // later non-empty value replaces it.
                if (string.IsNullOrEmpty(value) == false)
                {
                    this.processingError = value;
                }
            }
        }

        /// <summary>
        /// Gets the validation error message from this Job.
        /// </summary>
        /// <value>
        /// The validation error message associated to this job.
        /// </value>
        public string ValidationError
        {
            get
            {
                return this.validationError;
            }

            internal set
            {
                // Same rule as ProcessingError: empty input is ignored, so the stored text is
                // never reset to empty.
                if (string.IsNullOrEmpty(value) == false)
                {
                    this.validationError = value;
                }
            }
        }

        /// <summary>
        /// Gets an IEnumerable enumerable of IDriverRuntimeError
        /// </summary>
        /// <value>
        /// The list of current job errors
        /// </value>
        public IEnumerable<IDriverRuntimeError> Errors
        {
            get
            {
                if (this.logData != null)
                {
                    // The iterator is lazy. logData is read and messages are translated each time
                    // the sequence is enumerated, not when the property is read.
                    foreach (ILocalizableError e in this.logData.Errors)
                    {
                        // Entries with a negative code are left out of the public error list.
                        if (e.Code < 0)
                        {
                            continue;
                        }

                        // Falls back to the raw localization key when no translation is found, so
                        // the message is never null.
                        string message = ModelTranslations.FormatMessage(e.LocalizationKey, e.LocalizationArguments)
                                              ?? e.LocalizationKey;
                        yield return new DriverRuntimeError(e.Code, e.LocalizationKey, message);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the runtime error message of the first logged error.
        /// </summary>
        /// <value>
        /// The runtime error message; empty string if no error was logged.
        /// </value>
        public string RuntimeError
        {
            get
            {
                // Takes the first logged error whatever its Code is, unlike Errors, which drops
                // negative codes. When translation returns null, the raw localization key is shown
                // instead.
                ILocalizableError error = this.logData != null && this.logData.Errors != null
                    ? this.logData.Errors.FirstOrDefault()
                    : null;

                if (error != null)
                {
                    return ModelTranslations.FormatMessage(error.LocalizationKey, error.LocalizationArguments)
                           ?? error.LocalizationKey;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the job has completed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this job has completed; otherwise, <c>false</c>.
        /// </value>
        public bool HasCompleted
        {
            get
            {
                bool completed = this.state == PalPlusSampleState.Done
                              || this.state == PalPlusSampleState.Aborted
                              || this.state == PalPlusSampleState.Refused;

                return completed;
            }
        }

        /// <summary>
        /// Gets a value indicating whether an error has occurred in the job.
        /// </summary>
        /// <value>
        /// <c>true</c> if the job has generated an error; otherwise, <c>false</c>.
        /// </value>
        public bool HasError
        {
            get
            {
                // Refused counts as an error even when no message was recorded. Refused already
                // implies HasCompleted.
                return !string.IsNullOrEmpty(this.ErrorMessage)
                    || (this.HasCompleted && this.state == PalPlusSampleState.Refused);
            }
        }

        /// <summary>
        /// Gets or sets the Job state.
        /// </summary>
        /// <value>
        /// The state of the job.
        /// </value>
        public PalPlusSampleState JobState
        {
            get
            {
                return this.state;
            }

            set
            {
                // Any state may be assigned in any order; HasCompleted and JobResult follow the
                // new value at once.
                this.state = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this sample has been skipped by a decision step.
        /// </summary>
        /// <value>
        /// <c>true</c> if the sample has been skipped; otherwise, <c>false</c>.
        /// </value>
        public bool SkippedSample
        {
            get; internal set;
        }

        /// <summary>
        /// Gets a value indicating whether a sequence policy aborted this sample.
        /// </summary>
        /// <value>
        /// <c>true</c> if the sequence has a sequence policy causing a sequence break; otherwise, <c>false</c>.
        /// </value>
        public bool SequenceAborted
        {
            get; internal set;
        }

        /// <summary>
        /// Gets a value indicating whether this sample was the last to execute because of a sequence policy break.
        /// </summary>
        /// <value>
        /// <c>true</c> if the sequence terminated because of a sequence policy; otherwise, <c>false</c>.
        /// </value>
        public bool SequenceTerminated
        {
            get; internal set;
        }

        /// <summary>
        /// Gets the Job result state.
        /// </summary>
        /// <value>
        /// The result state of the job.
        /// </value>
        public PalPlusSampleResult JobResult
        {
            get
            {
                // Unknown until the state is Done, Aborted or Refused. Aborted without any error
                // message therefore yields Success.
                if (!this.HasCompleted)
                {
                    return PalPlusSampleResult.Unknown;
                }

                // Fake injection is checked before HasError, so a fake-injected job reports
                // FakeInjected even when errors were logged or the state is Refused.
                if (this.logData != null && this.logData.FakeInjectionPerformed)
                {
                    return PalPlusSampleResult.FakeInjected;
                }
                else if (this.HasError)
                {
                    return PalPlusSampleResult.Failed;
                }
                else
                {
                    return PalPlusSampleResult.Success;
                }
            }
        }

        /// <summary>
        /// Gets the associated Job object.
        /// This is the PalPlus ISample.
        /// </summary>
        /// <value>
        /// The associated Job object.
        /// </value>
        internal object JobObject
        {
            get
            {
                return this.jobObject;
            }
        }

        /// <summary>
        /// Gets the Sample location.
        /// </summary>
        /// <value>The Sample location.</value>
        public ISamplePosition SampleLocation
        {
            get
            {
                return this.sampleLocation;
            }
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.Append("[JobInfo: ");
            sb.Append("jobId=").Append(this.jobId);
            sb.Append(", state=").Append(this.JobState);
            // ErrorMessage and JobResult translate logged errors, so each call to ToString repeats
            // that work.
            sb.Append(", error=").Append(this.ErrorMessage);
            sb.Append(", hasResult=").Append(this.resultData != null);
            sb.Append(", result=").Append(this.resultData ?? string.Empty);
            sb.Append(", sampleResultState=").Append(this.JobResult);
            sb.Append(", hasLog=").Append(this.logData != null);
            // Both a missing log and a null log text print as empty.
            sb.Append(", log=").Append(this.logData == null ? string.Empty : this.logData.ExecutionLog ?? string.Empty);
            sb.Append(']');

            return sb.ToString();
        }
    }
}
