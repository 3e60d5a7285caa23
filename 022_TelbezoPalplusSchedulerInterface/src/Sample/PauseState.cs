namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Describes the current state of a pause command
    /// </summary>
    public enum PauseState
    {
        /// <summary>
        /// Zero is None, so an uninitialised pause state reads as no pause.
        /// </summary>
        None = 0,
        Requested = 1,
        Started = 2,
        Finished = 3
    }
}
