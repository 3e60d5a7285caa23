namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Validation
{
    /// <summary>
    /// Unknown comes first, so the default value of this enum is Unknown, not Warning.
    /// </summary>
    public enum ValidationFindingSeverity
    {
        /// <summary>
        /// Severity Unknown
        /// </summary>
        Unknown,
        /// <summary>
        /// Severity: Warning
        /// </summary>
        Warning,
        /// <summary>
        /// Severity: Error
        /// </summary>
        Error,
    }
}
