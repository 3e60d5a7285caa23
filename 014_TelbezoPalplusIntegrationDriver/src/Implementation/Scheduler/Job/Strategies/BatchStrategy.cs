using System;

using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V413;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.V46;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.SchedulerInterface.Interface;

using JetBrains.Annotations;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies
{
    /// <summary>
    /// Base class for BatchStrategies.
    /// </summary>
    internal class BatchStrategy : IDisposable
    {
        /// <summary>
        /// Instance factory
        /// </summary>
        /// <param name="processor">IJobProcessorInternal to use.</param>
        /// <returns>New batch strategy.</returns>
        internal static IBatchStrategy Create(IJobProcessorInternal processor)
        {
            if (processor == null)
            {
                throw new ArgumentNullException(nameof(processor));
            }

            // The checks below run from the newest feature to the oldest, and the first active
            // feature wins. Moving a newer check below an older one would pick a weaker strategy
            // on firmware that reports several features.
            IProtocolFeatures features = processor.Features;

            // This is the only branch that uses RunningJobsStrategyV413, which reads running state
            // from sequence events. Every other branch counts sample states instead.
            if (features.IsActive(ProtocolFeatures.V413ImprovedSchedulerWithProperSampleRunningDeterminationHandling))
            {
                // Running state is derived from sequence started and finished events.
                return new BatchStrategyV413ProperSampleRunningCount(
                    processor,
                    new RunningJobsStrategyV413(processor));
            }

            if (features.IsActive(ProtocolFeatures.V46NewSchedulerWithProperlyDefinedBatchEvents))
            {
                // "new" Fw4.6 Events. Running count is based on sample state events.
                return new BatchStrategyV46NewSchedulerClean(
                    processor,
                    new RunningJobsStrategyLegacy());
            }

            // Strategy > Fw 4.2 or HUB >= 3.1 (Forecast) handling.
            if (features.IsActive(ProtocolFeatures.V41SchedulerForecast))
            {
                // The forecast strategy derives from the batch sequence strategy, so it also
                // subscribes to SequenceStarted and SequenceFinished.
                return new BatchStrategyV41SchedulerForecastDualHead(
                    processor,
                    new RunningJobsStrategyLegacy());
            }

            // Strategy for Fw >= 3.2 based on SequenceStarted AND SequenceFinished events.
            // This requires that the scheduler sends this events as well.
            if (features.IsActive(ProtocolFeatures.V24SchedulerBatchSequence))
            {
                return new BatchStrategyV24SchedulerBatchSequence(
                    processor,
                    new RunningJobsStrategyLegacy());
            }

            // This is the fallback variant without sequence start and finish events.
            return new BatchStrategyV21NoStartStopEvents(
                processor,
                new RunningJobsStrategyLegacy());
        }

        /// <summary>
        /// Required Processor 
        /// </summary>
        protected IJobProcessorInternal Processor { get; }

        /// <summary>
        /// Features info to use.
        /// </summary>
        protected IProtocolFeatures Features => Processor?.Features;

        /// <summary>
        /// Access to ExecutionService FW4.0 and above.
        /// </summary>
        protected SchedulerInterface.Interface.ISampleExecutionService ExecutionService => Processor?.ExecutionService;

        /// <summary>
        /// Running jobs analyzer.
        /// </summary>
        public IRunningJobsStrategy RunningJobsStrategy { get; protected set; }

        /// <summary>
        /// Convenient access to client id as string.
        /// </summary>
        protected string ClientId => Processor?.ClientId.ToString();

        /// <summary>
        /// Construction.
        /// </summary>
        /// <param name="processor">IJobProcessorInternal to use.</param>
        /// <param name="runningJobsStrategy">jobsStrategy to use.</param>
        internal BatchStrategy(
            [NotNull] IJobProcessorInternal processor,
            [NotNull] IRunningJobsStrategy runningJobsStrategy)
        {
            // Both checks run before anything is assigned, so a half-built strategy is never left
            // with a null processor or a null running jobs strategy.
            if (processor == null)
            {
                throw new ArgumentNullException(paramName: nameof(processor));
            }

            if (runningJobsStrategy == null)
            {
                throw new ArgumentNullException(paramName: nameof(runningJobsStrategy));
            }

            Processor = processor;
            RunningJobsStrategy = runningJobsStrategy;

            // Derived constructors overwrite this after the base constructor has run, so ToString
            // shows the most derived strategy.
            Information = "Batch Strategy";
        }

        /// <summary>
        /// String to display.
        /// </summary>
        public string Information { get; protected set; }

        /// <summary>
        /// Know thyself, print yourself.
        /// </summary>
        /// <returns>String Self.</returns>
        public override string ToString()
        {
            // This prints the batch part and the running jobs part together, because the factory
            // can combine them in different ways.
            return $"{Information} - {RunningJobsStrategy}";
        }

        /// <summary>
        /// Cleanup.
        /// </summary>
        public virtual void Dispose()
        {
            (RunningJobsStrategy as IDisposable)?.Dispose();
        }

    }
}
