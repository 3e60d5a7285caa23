namespace Telbezo.Palplus.SchedulerInterface.Enums
{
    #region Enums

    /// <summary>
    /// Error codes reported by the script parser.
    /// </summary>
    public enum ParserErrorCode
    {
        /// <summary>
        /// MSG_NoInternalParserError
        /// </summary>
        InternalParserError = 0,

        /// <summary>
        /// MSG_GrammarTableNotLoaded
        /// </summary>
        GrammarTableNotLoaded,

        /// <summary>
        /// MSG_BlockCommentDelimiterMissing
        /// </summary>
        BlockCommentDelimiterMissing,

        /// <summary>
        /// MSG_LexicalError
        /// </summary>
        LexicalError,

        /// <summary>
        /// MSG_SyntaxError
        /// </summary>
        SyntaxError,

        /// <summary>
        /// A syntax error reported with the tokens that were expected.
        /// </summary>
        TokenExpectedExtended,
    }

    #endregion
}
