namespace Telbezo.Palplus.SampleLibrary
{
    /// <summary>
    /// Whether the samples of a batch are run by a calculated schedule.
    /// </summary>
    public enum ExecutionMode
    {
        NonScheduled,
        Scheduled
    }
}
