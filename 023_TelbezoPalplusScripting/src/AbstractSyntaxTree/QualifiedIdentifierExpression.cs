/*
 * Represents a possibly dotted name as a list of identifiers.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using Visitors;

    /// <summary>
    /// Implements a qualified identifier expression. E.g.: TaskA or Global.TaskB
    /// </summary>
    public sealed class QualifiedIdentifierExpression : Expression
    {
        public ListNode<Identifier> IdentifierList { get; private set; }
        
        /// <summary>
        /// Source bounds come from the list, so list must not be null. The data type is left as
        /// "Dummy" and the expression is not constant.
        /// </summary>
        public QualifiedIdentifierExpression(ListNode<Identifier> list)
        : base("Dummy", false, list.Bounds)
        {
            IdentifierList = list;
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitQualifiedIdentifierExpression(this, argument);
        }
    }
}
