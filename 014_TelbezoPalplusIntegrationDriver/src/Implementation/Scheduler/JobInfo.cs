/*
 * Holds the state of one scheduled sample job: its id, sample description, position, owning batch,
 * processor and current sample state. The outcome is worked out on each read from three error
 * sources (runtime errors from the execution log data, validation text and processing text) and
 * from the state. Callers set the state through JobState and supply the log data through
 * SetExecutionLogData, and each read reflects what has been stored so far. RemainingTime asks the
 * processor for each read, keyed by the job id. Subclasses supply the skip and abort flags.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using Telbezo.Palplus.Base;
    using Telbezo.Palplus.Base.Units;
    using Telbezo.Palplus.Integration.Driver.Exceptions;
    using Telbezo.Palplus.Integration.Driver.Scheduled;
    using Telbezo.Palplus.Resources;
    using Telbezo.Palplus.SchedulerInterface.Sample;

    /// <summary>
    /// Default implementation of <see cref="IJobInfo"/>.
    /// </summary>
    internal abstract class JobInfo : IJobInfoInternal, IJobInfo
    {
        private readonly string _jobId;
        /// <summary>
        /// Starts as Unspecified and changes only through the JobState setter, so HasCompleted
        /// stays false until a caller stores PostProcessed, Rejected or Error.
        /// </summary>
        private PalPlusSampleState _state;

        private readonly ISampleDescription jobObject;
        private readonly ISamplePosition sampleLocation;

        /// <summary>
        /// The processor.
        /// </summary>
        private readonly IJobProcessorInternal _processor;

        /// <summary>
        /// The batch object the job belongs to.
        /// </summary>
        protected readonly JobBatch _batch;

        /// <summary>
        /// Both error texts start empty rather than null, so ErrorMessage and ErrorType can test
        /// them with IsNullOrEmpty.
        /// </summary>
        private string validationError = string.Empty;
        private string processingError = string.Empty;

        public abstract bool SkippedSample { get; }

        public abstract bool SequenceAborted { get; }

        public abstract void SetSequenceAborted(bool abort);

        public IExecutionLogData LogData { get; private set; }

        public IJobInfoBatch Batch 
        {
            get { return _batch; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobInfo"/> class.
        /// </summary>
        /// <param name="jobId">
        /// The job id.
        /// </param>
        internal JobInfo(string jobId)
            : this(jobId, null, null, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobInfo"/> class.
        /// </summary>
        /// <param name="jobId">
        /// The job id.
        /// </param>
        /// <param name="jobObject">
        /// The job object.
        /// </param>
        /// <param name="location">
        /// The job location. 
        /// </param>
        internal JobInfo(string jobId, ISampleDescription jobObject, ISamplePosition location, IJobProcessorInternal processor, JobBatch batch)
        {
            // Only the id is required; the description, location, processor and batch may be null,
            // and the one-argument constructor passes null for all four.
            if (jobId == null)
            {
                throw new ArgumentNullException("jobId");
            }

            _batch = batch;
            _jobId = jobId;
            
            this.LogData = null;

            this.jobObject = jobObject;
            this._state = PalPlusSampleState.Unspecified;
            this.sampleLocation = location;
            this._processor = processor;
        }

        /// <summary>
        /// Gets the method name.
        /// </summary>
        public string MethodName
        {
            get
            {
                // A description without a script source yields a null method name even if
                // MethodName is set on it.
                if (this.JobObject.ScriptSource == null)
                {
                    return null;
                }

                return this.JobObject.MethodName;
            }
        }

        /// <summary>
        /// Gets the sample definition that is attached to the job.
        /// </summary>
        public IParameterCollection SampleParameters
        {
            get
            {
                // Built again on every read, so callers get a new collection each time; a repeated
                // parameter name keeps the last value.
                Dictionary<string, object> parameterValueDictionary = new Dictionary<string, object>();
                
                foreach (IScriptParameter scriptParameter in this.JobObject.SampleListParameterValues)
                {
                    parameterValueDictionary[scriptParameter.Name] = scriptParameter.Value;
                    // Parameters with a unit replace the raw value stored just above with a
                    // Quantity, so a value of 5 with unit mL becomes Quantity(5, mL).
                    if (scriptParameter.HasUnit)
                    {
                        parameterValueDictionary[scriptParameter.Name] = new Quantity((double)scriptParameter.Value, scriptParameter.Unit);
                    }
                }

                return ParameterCollection.FromPalPlusDictionaryValues(parameterValueDictionary);
            }
        }

        public string JobId
        {
            get
            {
                return this._jobId;
            }
        }

        public TimeSpan RemainingTime
        {
            get
            {
                return this._processor.GetJobRemainingTime(this._jobId);
            }
        }

        public string DisplayName
        {
            get
            {
                if (this.jobObject != null)
                {
                    // Falls back to the description's own JobId when its display name is null or
                    // empty, and to an empty string when there is no description.
                    return string.IsNullOrEmpty(this.jobObject.DisplayName) ? this.jobObject.JobId : this.jobObject.DisplayName;
                }

                return string.Empty;
            }
        }

        public object RetrieveResult()
        {
            // Returns null until log data has been set, so a null result can mean either no log
            // yet or a null return value.
            return this.LogData == null ? null : this.LogData.ReturnValue;
        }

        public string GetExecutionLog()
        {
            if (this.LogData == null)
            {
                return string.Empty;
            }

            var log = new StringBuilder();
            log.Append("ExecutionLog of " + this.DisplayName);
            log.AppendLine();
            log.Append(this.LogData.ExecutionLog);

            return log.ToString();
        }

        public void SetExecutionLogData(IExecutionLogData executionLogData)
        {
            // A null argument is ignored, so log data that has been set can never be cleared back
            // to null.
            if (executionLogData == null)
            {
                return;
            }

            this.LogData = executionLogData;
        }

        public string ErrorMessage
        {
            get
            {
                // Precedence is runtime, then validation, then processing; with a runtime error
                // "R" and validation error "V" the message is "R", and ErrorType below follows the
                // same order.
                if (!string.IsNullOrEmpty(this.RuntimeError))
                {
                    return this.RuntimeError;
                }

                if (!string.IsNullOrEmpty(this.ValidationError))
                {
                    return this.ValidationError;
                }
                
                if (!string.IsNullOrEmpty(this.ProcessingError))
                {
                    return this.ProcessingError;
                }

                return string.Empty;
            }
        }

        public JobErrorTypes ErrorType
        {
            get
            {
                if (!string.IsNullOrEmpty(this.RuntimeError))
                {
                    return JobErrorTypes.Runtime;
                }
                if (!string.IsNullOrEmpty(this.ValidationError))
                {
                    return JobErrorTypes.Validation;
                }
                if (!string.IsNullOrEmpty(this.ProcessingError))
                {
                    return JobErrorTypes.Processing;
                }

                return JobErrorTypes.None;
            }
        }

        public string ProcessingError
        {
            get 
            {
                return this.processingError;
            }

            set
            {
                // Null or empty values are ignored, so once a processing error has been stored it
                // cannot be reset to empty.
                if (!string.IsNullOrEmpty(value))
                {
                    this.processingError = value;
                }
            }
        }

        public string ValidationError
        {
            get
            {
                return this.validationError;
            }

            set
            {
                // As with ProcessingError, an empty assignment leaves any earlier validation text
                // in place.
                if (!string.IsNullOrEmpty(value))
                {
                    this.validationError = value;
                }
            }
        }

        public IEnumerable<IDriverRuntimeError> Errors
        {
            get
            {
                if (this.LogData != null)
                {
                    foreach (var error in this.LogData.Errors)
                    {
                        // Only entries with a code of zero or more are produced here, while
                        // RuntimeError below takes the first entry whatever its code.
                        if (error.Code >= 0)
                        {
                            // The localization key itself is used as the message when formatting
                            // returns null.
                            var message = ModelTranslations.FormatMessage(error.LocalizationKey, error.LocalizationArguments) ?? error.LocalizationKey;
                            yield return new DriverRuntimeError(error.Code, error.LocalizationKey, message);
                        }
                    }
                }
            }
        }

        public string RuntimeError
        { 
            get
            {
                // Both the log data and its error list are checked for null before taking the
                // first entry.
                var firstError = this.LogData != null && this.LogData.Errors != null ? this.LogData.Errors.FirstOrDefault() : null;

                if (firstError != null)
                {
                    return ModelTranslations.FormatMessage(firstError.LocalizationKey, firstError.LocalizationArguments) ?? firstError.LocalizationKey;
                }

                return string.Empty;
            }
        }

        public bool HasCompleted
        {
            get
            {
                // These three states count as finished; every other state, including Unspecified,
                // leaves the job incomplete.
                return this._state == PalPlusSampleState.PostProcessed || this._state == PalPlusSampleState.Rejected || this._state == PalPlusSampleState.Error;
            }
        }

        public bool HasError
        {
            get
            {
                // True for any non-empty error text even before completion, or when the job has
                // finished in the Error state.
                return (!string.IsNullOrEmpty(this.ErrorMessage)) || (this.HasCompleted && this._state == PalPlusSampleState.Error);
            }
        }

        public PalPlusSampleState JobState
        {
            get
            {
                return this._state;
            }

            set
            {
                this._state = value;
            }
        }

        public PalPlusSampleResult JobResult
        {
            get
            {
                // The checks run in this order, so a finished job with a fake injection reports
                // Fake even when it also has an error.
                if (!this.HasCompleted)
                {
                    return PalPlusSampleResult.Unspecified;
                }

                if (this.LogData != null && this.LogData.FakeInjectionPerformed)
                {
                    return PalPlusSampleResult.Fake;
                }

                if (this.HasError)
                {
                    return PalPlusSampleResult.Error;
                }

                return PalPlusSampleResult.Success;
            }
        }

        internal ISampleDescription JobObject { get { return this.jobObject; } }

        public ISamplePosition SampleLocation { get { return this.sampleLocation; } }

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("[JobInfo: ");

            builder.Append("jobId=");
            builder.Append(this.JobId);
            if (this.Batch != null) 
            {
                builder.Append(", batchId=");
                builder.Append(Batch.BatchId);
            }
            builder.Append(", state=");
            builder.Append(this.JobState);

            // The name is appended only when it differs from the id, for example when a display
            // name is set or when there is no description and DisplayName is empty.
            if (!_jobId.Equals(DisplayName))
            {
                builder.Append(", name=");
                builder.Append(DisplayName);
            }

            builder.Append(", error=");
            builder.Append(ErrorMessage);

            builder.Append(", hasResult=");
            builder.Append(RetrieveResult() != null);
            builder.Append(", result=");
            // A null result is written as empty text, and hasResult above tells it apart from a
            // real empty result.
            builder.Append(RetrieveResult() ?? string.Empty);
            builder.Append(", sampleResultState=");
            builder.Append(JobResult);

            builder.Append(", hasLog=");
            builder.Append(LogData != null);
            builder.Append(", log=");

            builder.Append(LogData == null ? string.Empty : (LogData.ExecutionLog ?? string.Empty));

            builder.Append(']');
            return builder.ToString();
        }
    }
}
