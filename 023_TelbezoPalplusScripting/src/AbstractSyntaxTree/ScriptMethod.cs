using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represent the script's method that is directly called by another script.
    /// </summary>
    public sealed class ScriptMethod : Node
    {
        #region Construction
        /// <summary>
        ///     Constructs a node that encapsulates a script's method allowing to calll on the fly the instruction in the script
        ///     declared in a file
        /// </summary>
        /// <param name="heading">The heading that identifies the script's method</param>
        /// <param name="statementBody">The statement body containing the single call statement</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public ScriptMethod(Heading heading, SingleCallStatementBody statementBody, SourceBounds bounds)
            : base(bounds)
        {
            // A method body holds exactly one call, unlike a cycle body, which holds a list of
            // statements.
            Heading = heading;
            StatementBody = statementBody;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     The heading that identifies the script's method.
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
            // Dispatches to the method visitor; the heading and the single call are reached
            // through the properties.
            return visitor.VisitScriptMethod(this, argument);
        }
        #endregion
    }
}
