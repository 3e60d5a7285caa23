using System.Globalization;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper
{
    /// <summary>
    /// Source position.
    /// </summary>
    public class SourcePosition
    {
        /// <summary>
        /// Line accessor member.
        /// </summary>
        /// <value>
        /// <code>int</code> value
        /// </value>
        public int Line { get; private set; }

        /// <summary>
        /// Column accessor member.
        /// </summary>
        /// <value>
        /// <code>int</code> value
        /// </value>
        public int Column { get; private set; }

        /// <summary>
        /// SourcePosition constructor comment.
        /// </summary>
        /// <param name="line">
        /// <code>int</code> value
        /// </param>
        /// <param name="column">
        /// <code>int</code> value
        /// </param>
        public SourcePosition(int line, int column)
        {
            Line = line;
            Column = column;
        }

        /// <summary>
        /// SourcePosition constructor comment.
        /// </summary>
        /// <param name="token">
        /// <code>Token</code> value
        /// </param>
        public SourcePosition(Token token)
        {
            Line = token.StartLine;
            Column = token.StartColumn;
        }

        /// <summary>
        /// To string member.
        /// </summary>
        /// <returns>
        /// <code>string</code> value
        /// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1305")]
        public override string ToString()
        {
            // Formatted as line and column in brackets, for example "12(4)".
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}({1})", Line, Column);
        }
    }
}
