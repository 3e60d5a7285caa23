namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines the kind of the scheduler.
    /// </summary>
    public enum SchedulerKind
    {
        /// <summary>
        /// StandardScheduler is zero and therefore the default kind.
        /// </summary>
        StandardScheduler,

        OverlappingScheduler
    }
}
