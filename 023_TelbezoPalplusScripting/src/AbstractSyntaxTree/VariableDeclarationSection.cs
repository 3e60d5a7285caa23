using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;
using Telbezo.Palplus.SchedulerInterface.Sample;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// see BNF 125
    /// </summary>
    public sealed class VariableDeclarationSection : Node
    {


        /// <summary>
        /// VariableDeclarations accessor member.
        /// </summary>
        /// <value>
        /// <code>ListNode<VariableDeclarationGroup></code> value
        /// </value>
        public ListNode<VariableDeclarationGroup> VariableDeclarations { get; private set; }

        /// <summary>
        /// VariableDeclarationSection constructor comment.
        /// </summary>
        /// <param name="optionalElementOrList">
        /// <code>Node</code> value
        /// </param>
        /// <param name="bounds">
        /// <code>SourceBounds</code> value
        /// </param>
        public VariableDeclarationSection(Node optionalElementOrList, SourceBounds bounds)
            : base(bounds)
        {
            // The section is optional, so the node may be empty, hold a single group, or hold a
            // list; CreateList turns all three into one list.
            VariableDeclarations = ListNode<VariableDeclarationGroup>.CreateList(optionalElementOrList);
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
            return visitor.VisitVariableDeclarationSection(this, argument);
        }
    }
}
