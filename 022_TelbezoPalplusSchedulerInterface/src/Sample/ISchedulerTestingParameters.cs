using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// This interface provides access to parameters that are used to tweak the scheduler.
    /// </summary>
    public interface ISchedulerTestingParameters
    {
        /// <summary>
        /// If a defined batch size is greater than this value, the batch will be split into sub-batches
        /// of maximum MaximalSubBatchSize many samples each.
        /// </summary>
        int MaximalSubBatchSize { get; set; }

        /// <summary>
        /// The hop size for positive bumps at the fitting step.
        /// </summary>
        TimeSpan FittingResolution { get; set; }

        /// <summary>
        /// Basically, the slope of the tolerable prolongation of an action block. If we want to schedule another sample
        /// indirectly dependend on a sample that is already in the scheduler, this factor determines how many times of the
        /// original prolongation may be applied to the further samples, which will start to run later.
        /// </summary>
        int FurtherSamplesDependencyFactor { get; set; }

        /// <summary>
        /// This parameter determines how long scheduler Waits before starting the execution of a just added sample, even though
        /// the sample fits into the schedule and would be executable.
        /// </summary>
        int MaxHoldTimeWhenAddingFurtherSamplesUntilBatchActuallyRunning { get; set; }
    }
}
