using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
using System.Diagnostics.CodeAnalysis;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 47
    /// </summary>
    public class Variable : Node, IExpressionConvertible
    {
        /// <summary>
        /// Name accessor member.
        /// </summary>
        /// <value>
        /// <code>Identifer</code> value
        /// </value>
        public Identifier Name { get; private set; }

        /// <summary>
        /// Variable constructor comment.
        /// </summary>
        /// <param name="name">
        /// <code>Identifier</code> value
        /// </param>
        /// <param name="bounds">
        /// <code>SourceBounds</code> value
        /// </param>
        public Variable(Identifier name, SourceBounds bounds)
            : base(bounds)
        {
            // Only the identifier is held; resolving it to a declaration happens in the visitors.
            Name = name;
        }

        /// <summary>
        /// Visit method comment.
        /// </summary>
        /// <param name="visitor">
        /// <code>Visitor</code> value
        /// </param>
        /// <param name="argument">
        /// <code>Object</code> value
        /// </param>
        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitVariable(this, argument);
        }

        #region IExpressionConvertible Members
        
        /// <summary>
        /// ToExpression method comment.
        /// </summary>
        /// <returns>
        /// <code>SimpleExpression</code> value
        /// </returns>
        public Expression ToExpression()
        {
            // Each call returns a new expression node that shares this variable's bounds.
            return new VariableExpression(this);
        }

        #endregion
    }
}
