namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Class for all numeric literal expressions
    /// </summary>
    public abstract class NumericLiteralExpression : LiteralExpression
    {
        /// <summary>
        /// Base for numeric literals; concrete subclasses supply the data type name and whether the
        /// value is constant.
        /// </summary>
        protected NumericLiteralExpression(string dataType, bool isConstantValue, Helper.SourceBounds bounds)
        : base(dataType, isConstantValue, bounds)
        {
        }
    }
}
