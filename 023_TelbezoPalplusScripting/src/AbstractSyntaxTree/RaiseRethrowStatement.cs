/*
 * Represents a rethrow with no operands. Only its source bounds are stored, and visitors handle it
 * through VisitRaiseRethrowStatement.
 */
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Class which implements the raise-rethrow statement
    /// </summary>
    public sealed class RaiseRethrowStatement : Statement
    {
        public RaiseRethrowStatement(SourceBounds bounds)
        : base(bounds)
        {
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitRaiseRethrowStatement(this, argument);
        }
    }
}
