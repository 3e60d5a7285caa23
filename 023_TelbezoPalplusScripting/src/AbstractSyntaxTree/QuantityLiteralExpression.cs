namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using System.Globalization;

    using Base.Units;

    using Visitors;

    public sealed class QuantityLiteralExpression : LiteralExpression
    {
        /// <summary>
        /// Gets the physical unit token.   
        /// </summary>
        public Token PhysicalUnit { get; private set; }

        public override string String
        {
            get
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} {1}", Literal.String, PhysicalUnit.String); 
            }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="AbstractSyntaxTree.QuantityLiteralExpression"/> class.
        /// </summary>
        /// <param name="numericLiteralExpression">The value of the quantity (e.g. 2.2f | 2).</param>
        /// <param name="physicalUnit">A physical unit (e.g. deg).</param>
        public QuantityLiteralExpression(NumericLiteralExpression numericLiteralExpression, PhysicalUnit physicalUnit)
        : base(physicalUnit.Type, true, 
               new Helper.SourceBounds(numericLiteralExpression, physicalUnit))
        {
            Literal = numericLiteralExpression.Literal;
            PhysicalUnit = physicalUnit.Name;
            // The constant is parsed from the display text, so it must stay "number unit" with
            // invariant formatting, e.g. "2.2 deg".
            ConstantValue = Quantity.Parse(String);
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitQuantityLiteralExpression(this, argument);
        }
    }
}
