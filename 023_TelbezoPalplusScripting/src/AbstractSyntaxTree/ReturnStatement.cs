using System.Globalization;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represents a return statement that will halt any cycle at the point it is executed
    /// </summary>
    public sealed class ReturnStatement : Statement
    {
        #region Construction
        /// <summary>
        ///     Constructs a return statement that will halt any cycle at the point it is executed
        /// </summary>
        /// <param name="expression">
        ///     An optional expression allowing to return the execution cycle with a value. It's value will prevail the one
        ///     asked by the OM when the cycle was invoked.
        /// </param>
        /// <param name="bounds">The bounds containing the optional expression (line-column positions)</param>
        public ReturnStatement(Expression expression, SourceBounds bounds)
            : base(bounds)
        {
            // The expression may be null when the script returns without a value; visitors must
            // handle both forms.
            Expression = expression;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     Gets an optional expression allowing to return the execution cycle with a value
        /// </summary>
        public Expression Expression { get; }

        #endregion

        #region Implementation of the INode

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
            // Double dispatch: the visitor picks the handling for a return statement, and the
            // argument is passed through unchanged.
            return visitor.VisitReturnStatement(this, argument);
        }
        #endregion

        public override string ToString()
        {
            // The returned expression is not rendered, so every return statement prints the same
            // text whether or not it carries a value.
            return string.Format(CultureInfo.InvariantCulture, "return ...");
        }
    }
}
