namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// A parser token that carries its position in the source. The line number is 1-based and the
    /// position within the line is 0-based, matching ISourceBounds. The token's end lies at
    /// position plus length on the same line, for example 4 plus 3 gives 7.
    /// </summary>
    public interface IParserToken
    {
        /// <summary>
        /// Retrieves the token's literal.
        /// </summary>
        string TokenText { get; }

        /// <summary>
        /// Retrieves the (1-based) token's line number.
        /// </summary>
        int TokenLineNumber { get; }

        /// <summary>
        /// Retrieves the (0-based )token's line position.
        /// </summary>
        int TokenLinePosition { get; }

        /// <summary>
        /// Retrieves the token's length.
        /// </summary>
        int TokenLength { get; }

        /// <summary>
        /// Retrieves the expected tokens in case, preceding to a syntax error.
        /// </summary>
        /// <returns>The expected Token or the excpected token set.</returns>
        string GetExpectedTokens();
    }
}
