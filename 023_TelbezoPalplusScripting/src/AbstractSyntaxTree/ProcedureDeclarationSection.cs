/*
 * Wraps the parsed procedure list together with its source bounds. Module copies the list out of
 * this node, or uses a new empty list when the section is absent.
 */
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    using Visitors;

    /// <summary>
    /// Maintains a list of procedures
    /// </summary>
    public sealed class ProcedureDeclarationSection : Node
    {
        public ListNode<ProcedureDeclaration> ProcedureDeclarationList { get; private set; }

        public ProcedureDeclarationSection(ListNode<ProcedureDeclaration> list, Helper.SourceBounds bounds) : base(bounds)
        {
            ProcedureDeclarationList = list;
        }

        public override object Visit(IVisitor visitor, object argument)
        {
            return visitor.VisitProcedureDeclarationSection(this, argument);
        }
    }
}
