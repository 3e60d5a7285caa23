using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 121
    /// </summary>
    public sealed class VariableStructure : Node
    {
        /// <summary>
        /// TypeDenoter accessor member.
        /// </summary>
        /// <value>
        /// <code>TypeDenoter</code> value
        /// </value>
        public TypeDenoter TypeDenoter { get; private set; }

        /// <summary>
        /// OptionalSubset accessor member.
        /// </summary>
        /// <value>
        /// <code>Subset</code> value
        /// </value>
        public Subset OptionalSubset { get; private set; }

        /// <summary>
        /// OptionalInitializer accessor member.
        /// </summary>
        /// <value>
        /// <code>Expression</code> value
        /// </value>
        public Expression OptionalInitializer { get; private set; }

        /// <summary>
        /// VariableStructure constructor comment.
        /// </summary>
        /// <param name="typeDenoter">
        /// <code>TypeDenoter</code> value
        /// </param>
        /// <param name="optionalSubset">
        /// <code>Subset</code> value
        /// </param>
        /// <param name="optionalInitializer">
        /// <code>Expression</code> value
        /// </param>
        /// <param name="sourceBounds">
        /// <code>SourceBounds</code> value
        /// </param>
        public VariableStructure(TypeDenoter typeDenoter, Subset optionalSubset, Expression optionalInitializer, SourceBounds sourceBounds)
            : base(sourceBounds)
        {
            // The subset and the initializer may be null when the script leaves them out.
            TypeDenoter = typeDenoter;
            OptionalSubset = optionalSubset;
            OptionalInitializer = optionalInitializer;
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
            return visitor.VisitVariableStructure(this, argument);
        }
    }
}
