using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.ContextAnalysis;
using Telbezo.Palplus.Scripting.Visitors;
using System.Diagnostics.CodeAnalysis;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 53
    /// </summary>
    public sealed class UnaryExpression : Expression, IEvaluable
    {

        /// <summary>
        /// OperatorLiteral accessor member.
        /// </summary>
        /// <value>
        /// <code>string</code> value
        /// </value>
        public string OperatorLiteral { get; private set; }

        /// <summary>
        /// Operation accessor member.
        /// </summary>
        /// <value>
        /// <code>Operation</code> value
        /// </value>
        public Operation Operation { get; private set; }

        /// <summary>
        /// Operand accessor member.
        /// </summary>
        /// <value>
        /// <code>Expression</code> value
        /// </value>
        public Expression Operand { get; private set; }

        /// <summary>
        /// UnaryExpression constructor comment.
        /// </summary>
        /// <param name="operatorLiteral">
        /// <code>string</code> value
        /// </param>
        /// <param name="operand">
        /// <code>Expression</code> value
        /// </param>
        /// <param name="operation">
        /// <code>Operation</code> value
        /// </param>
        /// <param name="bounds">
        /// <code>SourceBounds</code> value
        /// </param>
        public UnaryExpression(Token operatorLiteral, Expression operand, Operation operation, SourceBounds bounds)
            : base("Dummy", false, bounds)
        {
            // Only the operator text is kept; the token and its position are not stored, and the
            // node's bounds come from the caller.
            OperatorLiteral = operatorLiteral.String;
            Operation = operation;
            Operand = operand;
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
            return visitor.VisitUnaryExpression(this, argument);
        }

        #region IEvaluable Members

        /// <summary>
        /// Evaluate method comment.
        /// </summary>
        public void EvaluateValue()
        {
            // The result is constant only when the operand is constant, and this must run after
            // the operand has been evaluated, since all three values are read from it.
            IsConstantValue = Operand.IsConstantValue;
            // The result type depends on both the operation and the operand type, for example a
            // minus on a Float.
            DataType = OperationTypeChecker.GetExpectedResultType(Operation, Operand.DataType);
            // The operation is applied here to the operand's constant value to fold the expression
            // at analysis time.
            ConstantValue = OperationExecutor.Do(Operation, Operand.ConstantValue);
        }

        #endregion
    }
}
