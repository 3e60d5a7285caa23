namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines the access mode of the scheduler.
    /// </summary>
    public enum SchedulerAccessMode
    {
        /// <summary>
        /// Shared is zero and therefore the default mode.
        /// </summary>
        Shared,

        Exclusive
    }
}
