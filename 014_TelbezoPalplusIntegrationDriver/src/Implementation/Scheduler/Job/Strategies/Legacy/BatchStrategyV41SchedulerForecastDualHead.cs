using System;

using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    /// <summary>
    /// 
    /// This works in case of SampleType == Batch <see cref="SampleType"/>.
    /// 
    /// Strategy for Fw >= 4.1:
    /// The way the strategy works is:
    /// Driver reports to the scheduler which samples will be on which rack - without duetimestamp afftected jobs having empty racks. 
    /// These empty samples then should be removed - since they have no VisibleTimestamp! - See BroadcastSampleRackStatus(true) case!
    /// Scheduler then enqueues the batch and calculates a Timestamp for each sample.
    /// 
    /// So these config updates comes with the details about on which rack which sample will be executed together with empty samples.
    /// 
    /// The batch then reports via SequenceStart.TimeStamp when the instrument will really start (busy / requested + time until to be at sampleId ), 
    /// and EndTimeStamp.
    /// </summary>
    internal class BatchStrategyV41SchedulerForecastDualHead : BatchStrategyV24SchedulerBatchSequence
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Construction.  
        /// </summary>
        /// <param name="processor">IJobProcessorInternal to use.</param>
        /// <param name="runningJobsStrategy">jobsStrategy to use.</param>
        internal BatchStrategyV41SchedulerForecastDualHead([NotNull] IJobProcessorInternal processor, [NotNull] IRunningJobsStrategy runningJobsStrategy) : base(
            processor,
            runningJobsStrategy)
        {
            // This also needs SchedulerBatchSequenceEvents, which the base constructor checks
            // first.
            Information = "Batch Strategy for FW 4.1 and above which improved ExecuteSampleBatch and supports DualHead.";

            if (!Features.IsActive(ProtocolFeatures.V41SchedulerForecast))
            {
                throw new DriverProtocolFeatureMissingException(ProtocolFeatures.V41SchedulerForecast.ToString());
            }
        }
        
        /// <summary>
        /// New Api User function in FW 2.1 which reports the SequenceId!
        /// </summary>
        /// <param name="batchInfo">JobBatchLegacy to start.</param>
        public override void ExecuteBatch(IJobInfoBatch batchInfo)
        {
            if (batchInfo == null)
            {
                throw new ArgumentNullException(nameof(batchInfo));
            }

            var batch = (JobBatchLegacy)batchInfo;

            // The overlapping flag is not passed here, unlike in the base ExecuteBatch.
            uint result = ExecutionService.ExecuteSampleBatch(ClientId, batch.ToSamples());

            if (result != 0)
            {
                batch.SetSequenceId(JobSequenceIdType.Batch, result);

                Logger.Info("RunBatch - Starting new Batch [{0}]", batch.BatchId);
            }
            else
            {
                Logger.Warn("RunBatch - ExecuteSampleBatch not implemented");
            }
        }
    }
}
