using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represent the statement body of a script's cycle.
    /// </summary>
    public sealed class StatementBody : Node
    {
        #region Construction
        /// <summary>
        ///     Constructs a node that encapsulates a statement body of a script's cycle.
        /// </summary>
        /// <param name="optionalElementOrList">
        ///     The list of <see cref="Statement" /> nodes or an instance of an <see cref="Statement" />
        ///     node.
        /// </param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public StatementBody(Node optionalElementOrList, SourceBounds bounds)
            : base(bounds)
        {
            // A cycle with no statements still gets an empty list, never null.
            Statements = ListNode<Statement>.CreateList(optionalElementOrList);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets a list of instruction to be executed by a processor.
        /// </summary>
        public ListNode<Statement> Statements { get; }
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
            // Statements are visited in list order, which is the order they appear in the script.
            return visitor.VisitStatementBody(this, argument);
        }
        #endregion
    }
}
