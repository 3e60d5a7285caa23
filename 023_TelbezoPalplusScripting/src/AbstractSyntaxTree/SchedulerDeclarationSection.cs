using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represent a section in a script that allows to declare constants value to be used in the script like configuration
    /// </summary>
    public sealed class SchedulerDeclarationSection : Node
    {
        #region Construction
        /// <summary>
        /// Constructs a configuration declaration section that allow to declare constants values used in a script and different from a constant declaration
        /// </summary>
        /// <param name="optionalElementOrList">
        ///     The optional list of <see cref="StorageLocationDeclaration" /> nodes or an instance of an
        ///     <see cref="StorageLocationDeclaration" /> node. Can be <see langword="null" /> to indicate big empty sections.
        /// </param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public SchedulerDeclarationSection(Node optionalElementOrList, SourceBounds bounds)
            : base(bounds)
        {
            // CreateList accepts a single declaration, a list node or null, so an empty section
            // still yields a list rather than a null property.
            SchedulerDeclarations = ListNode<SchedulerDirectiveDeclaration>.CreateList(optionalElementOrList);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a list of scheduler directive.
        /// </summary>
        public ListNode<SchedulerDirectiveDeclaration> SchedulerDeclarations { get; }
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
            // Dispatches to the visitor that handles the whole section; individual directives are
            // visited through SchedulerDeclarations.
            return visitor.VisitSchedulerDeclarationSection(this, argument);
        }

        #endregion
    }
}
