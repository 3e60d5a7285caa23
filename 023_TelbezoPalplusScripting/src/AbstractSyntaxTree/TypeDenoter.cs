using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System.Diagnostics.CodeAnalysis;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 116
    /// </summary>
    public sealed class TypeDenoter : Node, INodeWithPredefinedDataType
    {
        /// <summary>
        /// Denoter accessor member.
        /// </summary>
        /// <value>
        /// <code>ListNode<Identifier></code> value
        /// </value>
        public ListNode<Identifier> Denoter { get; private set; }

        /// <summary>
        /// String accessor member.
        /// </summary>
        /// <value>
        /// <code>string</code> value
        /// </value>
        public override string String
        {
            // A dotted name is rebuilt from its parts, so identifiers A and B give "A.B".
            get { return Denoter.ToString("."); }
        }

        /// <summary>
        /// DataType accessor member.
        /// </summary>
        /// <value>
        /// <code>string</code> value
        /// </value>
        public string DataType { get; private set; }

        /// <summary>
        /// TypeDenoter constructor comment.
        /// </summary>
        /// <param name="denoter">
        /// <code>ListNode<Identifier></code> value
        /// </param>
        public TypeDenoter(ListNode<Identifier> denoter)
            : base(new SourceBounds(denoter))
        {
            // The data type stays the "Dummy" placeholder here because a user-written name can
            // only be resolved to a type during context analysis.
            Denoter = denoter;
            // Can't determine this at this point.
            DataType = "Dummy";
        }

        /// <summary>
        /// TypeDenoter constructor comment.
        /// </summary>
        /// <param name="dataType">
        /// <code>string</code> value
        /// </param>
        public TypeDenoter(string dataType)
            : base(new SourceBounds())
        {
            // A built-in type is wrapped as a single identifier so String and ToString work the
            // same way as for parsed names.
            Denoter = new ListNode<Identifier>();
            // The token has zero positions because no script text stands behind it.
            Denoter.Add(new Identifier(new Token(dataType, 0, 0, 0)));
            DataType = dataType;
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
            return visitor.VisitTypeDenoter(this, argument);
        }

        /// <summary>
        /// ToString method.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Design", "CC0128:ExplicitOverridesRequired", Justification = "Is not required because of comparison above")]
        public override string ToString()
        {
            // Same text as String, so a denoter prints as its dotted name.
            return String;
        }
    }
}
