using Telbezo.Palplus.SchedulerInterface.Enums;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    ///  Interface for entries in an issue logger.
    /// </summary>
    public interface IIssueLoggerEntry
    {
        /// <summary>
        ///  Client ID who performed the action initiating the situation that led to the issue entry.
        /// </summary>
        string ClientId { get; }

        /// <summary>
        ///  Sample id.
        /// </summary>
        string SampleId { get; }

        /// <summary>
        /// The name of the method that contains the error.
        /// </summary>
        string MethodName { get; }

        /// <summary>
        /// The name of the scheduler cycle containing the issue entry. Where applicable, e.g. parser issues cannot have a name.
        /// </summary>
        string CycleName { get; }

        /// <summary>
        /// Gets the type of the entry: Error or Warning.
        /// </summary>
        IssueType EntryType { get; }

        /// <summary>
        /// The line of script when the error ocurred.
        /// </summary>
        int SelectionStartScriptLine { get; }

        /// <summary>
        /// The column of script when the error ocurred.
        /// </summary>
        int SelectionStartScriptColumn { get; }

        /// <summary>
        /// The line of script when the error ended. Can be the same or greater than the StartLine.
        /// </summary>
        int SelectionEndScriptLine { get; }

        /// <summary>
        /// The column of script when the error ended. Can be the same or greater than the StartColumnn.
        /// </summary>
        int SelectionEndScriptColumn { get; }

        /// <summary>
        /// The textual description for the error ocurred.
        /// </summary>
        string ErrorText { get; }
    }
}
