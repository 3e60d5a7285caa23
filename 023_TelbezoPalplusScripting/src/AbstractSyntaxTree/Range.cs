/*
 * Represents a subset bounded by a left and a right expression, and can report whether both bounds
 * share one data type.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using System;

    using Visitors;

    public sealed class Range : Subset
    {
        public Expression LeftBound { get; private set; }
        public Expression RightBound { get; private set; }

        public Range(Expression leftBound, Expression rightBound, Helper.SourceBounds bounds)
        : base(bounds)
        {
            LeftBound = leftBound;
            RightBound = rightBound;
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitRange(this, argument);
        }

        /// <summary>
        /// Determines whether the data types of the LeftBound and the RightBound expression is equal
        /// </summary>
        public bool AreBoundsOfSameType
        {
            get
            {
                // A missing bound on either side yields false rather than an exception. Two bounds
                // whose DataType values are equal yield true.
                return LeftBound != null && RightBound != null && LeftBound.DataType == RightBound.DataType;
            }
        }
    }
}
