namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// The Type of issues
    /// </summary>
    public enum IssueType
    {
        /// <summary>
        /// None is zero, so a default-initialised field means no issue.
        /// </summary>
        None = 0,
        Error = 1,
        Warning = 2
    }
}
