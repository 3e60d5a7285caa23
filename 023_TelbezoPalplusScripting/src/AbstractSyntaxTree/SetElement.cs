using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Represents an expression or a literal that is an element of the set
    /// We know choose what kind of set element we want to add in the set e.g : "element1", "element2", "element3", "element4" if we choose expression set element or Integer, Float when we choose the type set element
    /// </summary>
    public sealed class SetElement : Node
    {
        #region Construction
        /// <summary>
        ///     Constructs an element that is added in set if we choose expression set element
        /// </summary>
        /// <param name="value">The value of expression</param>
        /// <param name="optionalName">The optional name of expression</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public SetElement(Expression value,Expression optionalName, SourceBounds bounds)
            : base(bounds)
        {
            // An expression element has no type. IsType and IsExpression depend on exactly one of
            // Type or Expression being non-null.
            Type = null;
            Expression = value;
            // The name is optional and may be null even for an expression element.
            OptionalName = optionalName;
        }

        /// <summary>
        /// Constructs an element that is added in set if we choose type set element
        /// </summary>
        /// <param name="type">The type</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public SetElement(Identifier type, SourceBounds bounds)
            :base(bounds)
        {
            // A type element leaves both expression fields null, so IsExpression is false for it.
            Type = type;
            Expression = null;
            OptionalName = null;
        }
        #endregion

        #region Properties
        /// <summary>
        ///     Gets the value of expression that is an element of the set if we choose expression set element e.g : "element1"
        ///     which will be added to the set
        /// </summary>
        public Expression Expression { get;}

        /// <summary>
        ///     Gets the optional name of expression that is an element of the set if we choose expression set element e.g :
        ///     "element1" which will be added to the set
        /// </summary>
        public Expression OptionalName { get;}

        /// <summary>
        ///     Gets the type that is an element of the set if we choose type set element e.g : Integer, Float which will be added
        ///     to the set
        /// </summary>
        public Identifier Type { get;}
        /// <summary>
        /// Gets a Boolean telling if the element of set is an expression
        /// </summary>
        public bool IsExpression
        {
            // Passing a null value to the expression constructor leaves both flags false.
            get { return (Expression != null); }
        }
        /// <summary>
        /// Gets a Boolean telling if the element of set is a type
        /// </summary>
        public bool IsType
        {
            get { return (Type != null); }
        }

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
            // Dispatches once per element; the visitor checks IsExpression or IsType to tell the
            // two forms apart.
            return visitor.VisitSetElement(this, argument);
        }

        #endregion
    }
}
