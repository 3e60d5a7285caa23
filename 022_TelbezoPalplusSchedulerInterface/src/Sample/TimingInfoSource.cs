namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Indicates where timing data came from.
    /// </summary>
    public enum TimingInfoSource
    {
        /// <summary>
        /// Unknown is zero, so timing data with no set source reads as Unknown.
        /// </summary>
        Unknown,
        Estimate,
        TimingRun
    }
}
