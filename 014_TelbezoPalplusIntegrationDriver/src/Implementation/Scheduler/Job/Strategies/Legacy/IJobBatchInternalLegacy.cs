namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy
{
    /// <summary>
    /// Legacy batch state that holds back the started and completed events until their delay events
    /// are signalled.
    /// </summary>
    internal interface IJobBatchInternalLegacy : IJobBatchInternal
    {
        /// <summary>
        /// Gets the delay event that is awaited before firing the
        /// batch started event.
        /// </summary>
        DelayEvent FinalStartedDelayEvent { get; }

        /// <summary>
        /// Gets the delay event that is awaited before firing the
        /// batch completed event.
        /// </summary>
        DelayEvent FinalCompleteDelayEvent { get; }

        /// <summary>
        /// Tracks sequence state changes for this legacy batch.
        /// </summary>
        SequenceStateObserver StateObserver { get; }
    }
}
