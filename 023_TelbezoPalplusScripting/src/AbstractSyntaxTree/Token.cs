using System.Diagnostics;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represents a generic non symbolic lexical token
    /// </summary>
    [DebuggerDisplay("{String}")]
    public sealed class Token
    {
        #region Construction

        /// <summary>
        ///     Constructs a generic non symbolic lexical token
        /// </summary>
        /// <param name="text">The token text</param>
        /// <param name="line">The corresponding line</param>
        /// <param name="column">The column in the current line</param>
        /// <param name="length">The lexem length</param>
        public Token(string text, int line, int column, int length)
        {
            String = text;
            _length = length;
            StartColumn = column;
            StartLine = line;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     Gets the associated text
        /// </summary>
        public string String { get; }

        /// <summary>
        ///     Gets the start line
        /// </summary>
        public int StartLine { get; }

        /// <summary>
        ///     Gets the start column
        /// </summary>
        public int StartColumn { get; }

        /// <summary>
        ///     Gets the end line
        /// </summary>
        public int EndLine => StartLine;

        /// <summary>
        ///     Gets the end column
        /// </summary>
        public int EndColumn => StartColumn + _length;
        #endregion

        #region Private

        readonly int _length;

        #endregion
    }
}
