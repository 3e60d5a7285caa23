/*
 * Walks an expression tree recursively to decide whether a variable name appears in it. Each node
 * kind is recognised by a type test. Identifiers compare their token text with the name, compound
 * nodes recurse into their sub-expressions, and any other node kind answers false.
 */
using System.Linq;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Finds out whether an expression reads a variable.
    /// </summary>
    public static class ExpressionVariableUsage
    {
        /// <summary>
        /// True when the expression, or an expression within it, is the identifier of the variable.
        /// </summary>
        public static bool UsesVariable(this Expression expression, string variableName)
        {
            var identifier = expression as IdentifierExpression;
            if (identifier != null)
            {
                // String equality here is exact and case-sensitive, so "Count" does not match
                // "count".
                return identifier.Literal.Token.String == variableName;
            }
            var binary = expression as BinaryExpression;
            if (binary != null)
            {
                return binary.LeftOperand.UsesVariable(variableName) || binary.RightOperand.UsesVariable(variableName);
            }
            var unary = expression as UnaryExpression;
            if (unary != null)
            {
                return unary.Operand.UsesVariable(variableName);
            }
            var primary = expression as PrimaryExpression;
            if (primary != null)
            {
                return primary.Expression.UsesVariable(variableName);
            }
            var arrayElement = expression as ArrayElementExpression;
            if (arrayElement != null)
            {
                // The array part may be a whole expression or a bare identifier, so both forms are
                // checked alongside the index. Example: for buf[n + 1] the answer is true for
                // "buf" and for "n".
                return arrayElement.IndexExpression.UsesVariable(variableName)
                       || (arrayElement.Array as Expression)?.UsesVariable(variableName) == true
                       || (arrayElement.Array as Identifier)?.Token.String == variableName;
            }
            var functionCall = expression as FunctionCallExpression;
            if (functionCall != null)
            {
                // Only the arguments are searched, not the name of the called function. A call
                // with no arguments gives false.
                return functionCall.Call.Arguments.List.Any(argument => argument.ArgumentExpression.UsesVariable(variableName));
            }
            // Literals and every node kind not handled above give false.
            return false;
        }
    }
}
