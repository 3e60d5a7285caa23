namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents the severity of a validation message.
    /// </summary>
    public enum MessageSeverity
    {
        /// <summary>
        /// Error is zero, so a default-initialized severity reads as Error.
        /// </summary>
        Error = 0,
        Warning = 1,
        Info = 2,
        Information = Info
    }
}
