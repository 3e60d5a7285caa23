using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represent the statement body of a script's method or a script's sample.
    /// </summary>
    public sealed class SingleCallStatementBody : Node
    {
        #region Construction
        /// <summary>
        ///     Constructs a node that encapsulates a statement body of a script's method or a script's sample.
        /// </summary>
        /// <param name="call">The call object that this script's method or a script's sample represents.</param>
        /// <param name="bounds">The bounds representing this sub-tree (line-column positions)</param>
        public SingleCallStatementBody(Call call, SourceBounds bounds)
            : base(bounds)
        {
            // The call is stored unchecked; methods and samples read it through this property.
            Call = call;
        }
        #endregion

        #region Properties

        /// <summary>
        ///     Gets the call object that this script's method or a script's sample represents.
        /// </summary>
        public Call Call { get; }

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
            // Dispatches to the single-call body visitor shared by methods and samples.
            return visitor.VisitSingleCallStatementBody(this, argument);
        }
        #endregion
    }
}
