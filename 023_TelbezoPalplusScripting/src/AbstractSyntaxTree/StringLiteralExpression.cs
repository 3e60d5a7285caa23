using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represents a String literal expression in a script e.g. : "Hello world"
    /// </summary>
    public sealed class StringLiteralExpression : LiteralExpression
    {
        #region Construction

        /// <summary>
        ///     Constructs a literal expression that represent a String value.
        /// </summary>
        /// <param name="literal">The value of the literal.</param>
        public StringLiteralExpression(Token literal) : base(Type.String, true, new SourceBounds(literal))
        {
            // Bounds are taken from the token. The token text is stored as read; this class does
            // no unescaping or quote stripping.
            Literal = literal;
        }
        #endregion

        #region Implementation of the LiteralExpression
        /// <summary>
        ///     Accepts methods of visitors.
        /// </summary>
        /// <param name="visitor">Specified IVisitor's instance.</param>
        /// <param name="argument">A nodes argument.</param>
        /// <returns>
        ///     The result of visitig a node. If we are constructing an interpratator this value could be the result of an
        ///     expression this node represent.
        /// </returns>
        public override object Visit(IVisitor visitor, object argument)
        {
            // Dispatches to the string literal visitor with the argument passed through.
            return visitor.VisitStringLiteralExpression(this, argument);
        }
        #endregion
    }
}
