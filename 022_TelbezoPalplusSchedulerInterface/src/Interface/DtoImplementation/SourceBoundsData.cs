using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation
{
    /// <summary>
    /// See <see cref="ISourceBounds"/>
    /// </summary>
    public class SourceBoundsData : ISourceBounds
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SourceBoundsData"/> class.
        /// </summary>
        /// <param name="startLine">The start line.</param>
        /// <param name="startColumn">The start column.</param>
        /// <param name="endLine">The end line.</param>
        /// <param name="endColumn">The end column.</param>
        public SourceBoundsData(int startLine, int startColumn, int endLine, int endColumn)
        {
            // Values are stored as given; no check ensures the end lies after the start.
            StartLine = startLine;
            StartColumn = startColumn;
            EndLine = endLine;
            EndColumn = endColumn;
        }

        /// <summary>
        /// Gets the start line.
        /// </summary>
        public int StartLine
        {
            get;
        }

        /// <summary>
        /// Gets the start column.
        /// </summary>
        public int StartColumn
        {
            get;
        }

        /// <summary>
        /// Gets the end line.
        /// </summary>
        public int EndLine
        {
            get;
        }

        /// <summary>
        /// Gets the end column.
        /// </summary>
        public int EndColumn
        {
            get;
        }
    }
}
