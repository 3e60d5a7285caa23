/*
 * Represents raising a named error with a string-literal message. The identifier, the message and
 * the bounds are stored as given, and visitors handle the node through VisitRaiseStatement.
 */
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Class which implements the raise statement.
    /// </summary>
    public sealed class RaiseStatement : Statement
    {
        public Identifier Identifier { get; private set; }
        public StringLiteralExpression Message { get; private set; }

        /// <summary>
        /// Neither argument is checked for null.
        /// </summary>
        public RaiseStatement(Identifier identifier, StringLiteralExpression message, SourceBounds bounds)
        : base(bounds)
        {
            Identifier = identifier;
            Message = message;
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitRaiseStatement(this, argument);
        }
    }
}
