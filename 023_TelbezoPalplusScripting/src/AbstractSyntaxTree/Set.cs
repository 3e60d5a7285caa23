using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represent a set, which is used to represent, manipulate, model data, and express constraints and rules in model
    ///     transformations
    /// </summary>
    public sealed class Set : Subset
    {
        #region Construction
        /// <summary>
        /// Constructs a Set, which is used to represent, manipulate, model data, and express constraints and rules in model transformations
        /// </summary>
        /// <param name="optionalElementOrList">
        ///     The list of <see cref="SetElement" /> nodes or an instance of an <see cref="SetElement" />
        ///     node.
        /// </param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public Set(Node optionalElementOrList, SourceBounds bounds) :base(bounds)
        {
            // A null input gives an empty Elements list, which is how an empty set literal is
            // represented.
            Elements = ListNode<SetElement>.CreateList(optionalElementOrList);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Element forming the set of .
        /// </summary>
        public ListNode<SetElement> Elements { get; }
        #endregion

        #region Implementation of the ISubset
        /// <summary>
        /// Dispatches to the visitor handling sets; elements are visited through Elements.
        /// </summary>
        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitSet(this, argument);
        }
        #endregion

        /// <summary>
        /// Check type compatibility of data of an object
        /// </summary>
        /// <param name="type">The type to check support of data of an object</param>
        /// <param name="systemDataProvider">The system data provider used to determine if a type is valid</param>
        /// <returns>true if the data of type is supported by an object</returns>
        public bool Supports(string type, IStaticSystemDataProvider systemDataProvider)
        {
            // Accepts simple, quantity, object and vector types. Object lookup queries the system
            // data provider, so that provider must be non-null even for simple types that never
            // reach the check.
            return Type.IsSimpleType(type) ||
                Type.IsQuantityType(type) ||
                Type.IsObjectType(type, systemDataProvider) ||
                Type.IsVectorType(type);
        }
    }
}
