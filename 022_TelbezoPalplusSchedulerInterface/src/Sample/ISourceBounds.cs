namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Token source, localizable in source content.
    /// </summary>
    public interface ISourceBounds
    {
        /// <summary>
        /// Retrieves the (1-based) line number.
        /// </summary>
        int StartLine { get; }

        /// <summary>
        /// Retrieves the (0-based) line position.
        /// </summary>
        int StartColumn { get; }

        /// <summary>
        /// Retrieves the (1-based) line number.
        /// </summary>
        int EndLine { get; }

        /// <summary>
        /// Retrieves the (0-based) line position.
        /// </summary>
        int EndColumn { get; }
    }
}
