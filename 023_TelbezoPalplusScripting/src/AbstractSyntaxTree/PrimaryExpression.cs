/*
 * Keeps a parenthesised expression as its own node so the grouping stays in the tree. It passes
 * "Dummy" as the data type and false as the constant flag, and visitors reach the inner node
 * through Expression.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using Visitors;

    /// <summary>
    /// Consisting of: ( Expression )
    /// </summary>
    public sealed class PrimaryExpression : Expression
    {
        public Expression Expression { get; private set; }
        
        public PrimaryExpression(Expression expression, Helper.SourceBounds sourceBounds) 
        : base("Dummy", false, sourceBounds)
        {
            Expression = expression;
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitPrimaryExpression(this, argument);
        }
    }
}
