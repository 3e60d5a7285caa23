using GoldParser;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Class for Parser Errors
    /// </summary>
    internal class ParserToken : IParserToken
    {
        /// <summary>
        /// The token properties read the parser's current state, so they describe whatever token it
        /// holds when read, not when this wrapper was made.
        /// </summary>
        private readonly Parser _parser;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parser">GoldParser object</param>
        public ParserToken(Parser parser)
        {
            _parser = parser;
        }

        /// <summary>
        /// Gets the TokenText.
        /// </summary>
        /// <value>TokenText</value>
        public string TokenText
        {
            get { return _parser.TokenText; }
        }

        public int TokenLineNumber
        {
            get { return _parser.TokenLineNumber; }
        }

        public int TokenLinePosition
        {
            get { return _parser.TokenLinePosition; }
        }

        public int TokenLength
        {
            get { return _parser.TokenLength; }
        }

        /// <summary>
        /// Gets the expected tokens.
        /// </summary>
        /// <returns>Expected Tokens</returns>
        public string GetExpectedTokens()
        {
            return ErrorLogger.BuildTokenString(_parser.GetExpectedTokens());
        }
    }
}
