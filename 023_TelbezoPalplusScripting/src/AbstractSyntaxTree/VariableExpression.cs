using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 49
    /// </summary>
    public class VariableExpression : Expression
    {
        /// <summary>
        /// VariableExpression constructor comment.
        /// </summary>
        /// <param name="variable">
        /// <code>Variable</code> value
        /// </param>
        public VariableExpression(Variable variable)
            : base("Dummy", false, variable.Bounds)
        {
            Variable = variable;
        }

        /// <summary>
        /// The variable read by this expression.
        /// </summary>
        public Variable Variable { get; private set; }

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
            // The wrapped variable is stored along with its bounds, and the "Dummy" data type is
            // replaced during context analysis.
            return visitor.VisitVariableExpression(this, argument);
        }
    }
}
