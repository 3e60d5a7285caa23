using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V46;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V413
{
    /// <summary>
    /// Basic Strategy for running jobs in a sequence using most recent scheduler events provided by FW 4.13 and above: ExecutionService Events.
    /// </summary>
    internal class BatchStrategyV413ProperSampleRunningCount : BatchStrategyV46NewSchedulerClean
    {
        /// <summary>
        /// Construction.  
        /// </summary>
        /// <param name="processor">IJobProcessorInternal to use.</param>
        /// <param name="runningJobsStrategy">jobsStrategy to use.</param>
        internal BatchStrategyV413ProperSampleRunningCount([NotNull] IJobProcessorInternal processor, [NotNull] IRunningJobsStrategy runningJobsStrategy) : base(
            processor,
            runningJobsStrategy)
        {
            // Information is set before the feature check, although a throw here discards the
            // instance anyway.
            Information = "Batch Strategy for FW 4.13 and above which implements proper SampleRunning determination.";

            // The base constructor has already checked ExtendedSchedulerExecutionService and
            // subscribed to the sequence events. This adds the stricter feature requirement on top
            // of that.
            if (!Features.IsActive(ProtocolFeatures.V413ImprovedSchedulerWithProperSampleRunningDeterminationHandling))
            {
                throw new DriverProtocolFeatureMissingException(ProtocolFeatures.V413ImprovedSchedulerWithProperSampleRunningDeterminationHandling.ToString());
            }
        }
    }
}
