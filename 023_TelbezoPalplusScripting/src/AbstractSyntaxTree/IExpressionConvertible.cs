namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 211
    /// </summary>
    interface IExpressionConvertible
    {
        /// <summary>
        /// ToExpression member.
        /// </summary>
        /// <returns>
        /// <code>SimpleExpression</code> value
        /// </returns>
        Expression ToExpression();
    }
}
