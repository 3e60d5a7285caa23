// Stand-in for the GOLD Parser Engine (namespace GoldParser): the messages Parser.Parse returns.
namespace GoldParser
{
    /// <summary>
    /// What one step of <see cref="Parser.Parse"/> did.
    /// </summary>
    public enum ParseMessage
    {
        /// <summary>A token was read from the source; it is the current token.</summary>
        TokenRead,
        /// <summary>A rule was reduced; its new nonterminal is the current token.</summary>
        Reduction,
        /// <summary>The whole source was parsed.</summary>
        Accept,
        /// <summary>The parser has no grammar.</summary>
        NotLoadedError,
        /// <summary>The source holds text that is no token of the grammar.</summary>
        LexicalError,
        /// <summary>The current token cannot follow what was parsed before it.</summary>
        SyntaxError,
        /// <summary>A block comment runs to the end of the source.</summary>
        CommentError,
        /// <summary>The parse tables led nowhere.</summary>
        InternalError,
        /// <summary>A block comment was read.</summary>
        CommentBlockRead,
        /// <summary>A line comment was read.</summary>
        CommentLineRead
    }
}
