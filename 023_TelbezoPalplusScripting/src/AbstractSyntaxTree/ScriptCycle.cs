using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represent the script's cycle that processes the script declared in a file
    /// </summary>
    public sealed class ScriptCycle : Node
    {
        #region Construction
        /// <summary>
        ///     Constructs a node that encapsulates a script's cycle allowing to process the script declared in a file
        /// </summary>
        /// <param name="heading">The heading that identifies the script's cycle</param>
        /// <param name="cycleBody">The cycle body containing the declaration and statements part</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public ScriptCycle(Heading heading, CycleBody cycleBody, SourceBounds bounds)
            : base(bounds)
        {
            // Heading and body are stored as given with no null check; the parser is expected to
            // supply both.
            Heading = heading;
            CycleBody = cycleBody;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     The heading that identifies the script's cycle.
        /// </summary>
        public Heading Heading { get; }

        /// <summary>
        ///     The cycle body containing the declaration and statements part.
        /// </summary>
        public CycleBody CycleBody { get; }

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
            // The visitor walks the heading and body; this node only dispatches.
            return visitor.VisitScriptCycle(this, argument);
        }
        #endregion
    }
}
