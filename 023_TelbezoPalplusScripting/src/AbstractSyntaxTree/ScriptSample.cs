using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represent the sample's type script which is a script that is processed immediately and isolated from the current
    ///     script's cycle.
    /// </summary>
    public sealed class ScriptSample : Node
    {
        #region Construction
        /// <summary>
        ///     Constructs a node that encapsulates a script's sample, which is a script that is processed immediately and isolated
        ///     from the current script's cycle.
        /// </summary>
        /// <param name="heading">The heading that identifies the script's sample</param>
        /// <param name="statementBody">The statement body containing the single call statement</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public ScriptSample(Heading heading, SingleCallStatementBody statementBody, SourceBounds bounds)
            : base(bounds)
        {
            // Shares the body shape with ScriptMethod, a single call; only the visitor method
            // separates the two node kinds.
            Heading = heading;
            StatementBody = statementBody;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     The heading that identifies the script's sample.
        /// </summary>
        public Heading Heading { get; }

        /// <summary>
        ///     The statement body containing the single call statement.
        /// </summary>
        public SingleCallStatementBody StatementBody { get; }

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
            // Visitors must treat a sample separately from a cycle because it runs isolated from
            // the current cycle.
            return visitor.VisitScriptSample(this, argument);
        }
        #endregion
    }
}
