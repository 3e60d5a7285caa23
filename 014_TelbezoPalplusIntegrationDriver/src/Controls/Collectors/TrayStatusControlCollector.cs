using System;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation;

using Telbezo.Palplus.Integration.Controls.TrayControls.ViewModel;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    /// <summary>
    /// A driver specific implementation of the tray status data collector
    /// </summary>
    internal class TrayStatusControlCollector : ControlDataCollector
    {
        private readonly IPalPlusSchedulerService _schedulerService;
        
        // logging    
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();


        #region Implementation of ControlStatusCollector

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the TrayStatusControlCollector class
        /// </summary>
        /// <param name="driver">the driver on which to act</param>
        internal TrayStatusControlCollector( IPalPlusDriverInternal driver ) : base( driver, ControlCollectorDataTypes.TrayStatus )
        {
            // The scheduler service is resolved once here, so Activate and Deactivate subscribe
            // and unsubscribe on the same instance.
            _schedulerService = driver.Services.GetSchedulerService();
        }

#endregion Construction/Destruction

        #endregion Implementation of ControlStatusCollector

        /// <summary>
        /// Starts gathering status update changes and publishing them to the Tray Control's
        /// </summary>
        public override void Activate()
        {
            // The base class is activated before the handlers are attached, and Deactivate
            // detaches them before the base is deactivated, so no event reaches a collector whose
            // base is inactive.
            base.Activate();
            Driver.StatusMessageChanged += Driver_StatusMessageChanged;
            _schedulerService.JobBatchStarted += _schedulerService_JobBatchStarted;
            _schedulerService.JobUpdated += schedulerService_JobUpdated;
            _schedulerService.JobBatchCompleted += _schedulerService_JobBatchCompleted;
        }

        private void Driver_StatusMessageChanged(object sender, StatusMessageEventArgs e)
        {
            base.Add("StatusMessageChanged", e.Message);
        }

        /// <summary>
        /// Batch starts are subscribed but produce no entry; only batch completion is published.
        /// </summary>
        private void _schedulerService_JobBatchStarted(object sender, JobBatchEventArgs e)
        {
        }

        private void _schedulerService_JobBatchCompleted(object sender, JobBatchEventArgs e)
        {
            base.Add("JobBatchCompleted", e.Batch.BatchId);
        }

        /// <summary>
        /// Stops gathering status update changes and publishing them to the Driver's Control Table
        /// </summary>
        public override void Deactivate()
        {
            // Every handler attached in Activate must be detached here, or the driver and
            // scheduler service keep this collector alive and keep feeding it updates.
            Driver.StatusMessageChanged -= Driver_StatusMessageChanged;
            _schedulerService.JobBatchStarted -= _schedulerService_JobBatchStarted;
            _schedulerService.JobUpdated -= schedulerService_JobUpdated;
            _schedulerService.JobBatchCompleted -= _schedulerService_JobBatchCompleted;
            base.Deactivate();
        }

        private void schedulerService_JobUpdated(object sender, JobEventArgs e)
        {
            // Updates that only change the sequence are skipped, so tray displays only see job
            // state changes.
            if (e.AffectsSequence)
            {
                return;
            }
            
            Update(e.JobInfo);
        }

        /// <summary>
        /// Updates the resulting table when the given job has a new state.
        /// </summary>
        /// <param name="location">The location for which to update the result state indicator.</param>
        /// <param name="history">The new job state value.</param>
        internal void Update(string location, SamplePositionHistory history)
        {
            Add(location, history);
        }

        /// <summary>
        /// Updates the resulting table when the given job has a new state.
        /// </summary>
        /// <param name="sample">the sample on which to act</param>
        /// <param name="history">The new job state value.</param>
        internal void Update( ISamplePosition sample, SamplePositionHistory history)
        {
            Add(sample.Location, history);
        }

        /// <summary>
        /// Updates the resulting table when the given job has a new state.
        /// </summary>
        /// <param name="sample">the sample at which the job changed its state.</param>
        /// <param name="jobUpdate">The updated job object.</param>
        internal void Update(ISamplePosition sample, IJobInfo jobUpdate)
        {
            SamplePositionHistory update = CreateHistoryUpdateEntry(jobUpdate);
            Update(sample, update);
        }
        
        /// <summary>
        /// Updates the resulting table when the given job has a new state.
        /// </summary>
        /// <remarks>
        /// If the job has no sample location (which is possible for common batches), no update
        /// is performed.
        /// </remarks>
        /// <param name="jobUpdate">The updated job object.</param>
        internal void Update(IJobInfo jobUpdate)
        {
            // Jobs without a sample location, such as common batches, produce no entry.
            ISamplePosition sample = jobUpdate.SampleLocation;

            if (sample != null)
            {
                Update(sample, jobUpdate);
            }
        }

        /// <summary>
        /// Creates an update entry that will be sent to the resulting indicator.
        /// </summary>
        /// <param name="info">the information to process and pack into the update</param>
        /// <returns>a new update entry</returns>
        private static SamplePositionHistory CreateHistoryUpdateEntry(IJobInfo info)
        {
            // A job with no batch is reported with an empty batch id rather than null.
            string batchId = "";
            if (info.Batch != null)
            {
                batchId = info.Batch.BatchId;
            }

            // States not listed below yield a null entry, which is passed on to Add as it is.
            switch (info.JobState)
            {
                // A job that is not yet queued is shown the same as a queued one, as pending.
                case PalPlusSampleState.NotInQueue:
                case PalPlusSampleState.InQueue:
                    return SamplePositionHistory.Create(VialStates.Pending, batchId, info.JobId);

                case PalPlusSampleState.Executing:
                case PalPlusSampleState.Running:
                    return SamplePositionHistory.Create(VialStates.InAction, batchId, info.JobId);

                case PalPlusSampleState.Break:
                    return SamplePositionHistory.Create(VialStates.Paused, batchId, info.JobId);

                // Normal completion and both abort states share one branch, so an aborted job is
                // shown as processed unless an error or the result check below applies.
                case PalPlusSampleState.Processed:
                case PalPlusSampleState.PostProcessed:
                case PalPlusSampleState.Aborting:
                case PalPlusSampleState.HardAborting:
                    VialStates resultColor = VialStates.Processed;

                    var log = new System.Text.StringBuilder();
                    var errorLog = new System.Text.StringBuilder(); 

                    // add all errors
                    foreach (IDriverRuntimeError error in info.Errors)
                    {
                        errorLog.AppendLine(error.ToString());
                    }
                    
                    // Processing and validation errors are appended without a separator between
                    // them, and either one makes the colour failed.
                    if (!String.IsNullOrEmpty(info.ProcessingError))
                    {
                        errorLog.AppendFormat("Processing:{0}", info.ProcessingError);
                        resultColor = VialStates.Failed;
                    }

                    if (!String.IsNullOrEmpty(info.ValidationError))
                    {
                        errorLog.AppendFormat("Validation:{0}", info.ValidationError);
                        resultColor = VialStates.Failed;
                    }
                    
                    // Only a fully processed job with a result other than Ok gets the target
                    // colour and the result text; aborted jobs never do.
                    if (info.JobState == PalPlusSampleState.Processed)
                    {
                        // show results only if the result is not ok
                        if (info.JobResult != PalPlusSampleResult.Ok)
                        {
                            resultColor = VialStates.Target;
                            log.Append(info.RetrieveResult());
                        }
                    }
                    // The result log is empty unless the job was processed with a non-Ok result.
                    return SamplePositionHistory.Create(resultColor, batchId, info.JobId, log.ToString(), errorLog.ToString(), info.GetExecutionLog());

                default:
                    return null;
            }
        }
    } // TrayStatusControlCollector
}
