using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///     Represents an instruction to be executed by a processor. In many cases, a statement requests that we construct a
    ///     number of data elements in memory
    ///     at runtime, rather than at compile time.
    /// </summary>
    public abstract class Statement : Node
    {
        #region Construction
        /// <summary>
        ///     Constructs an instruction to be executed by a processor. In many cases, a statement requests that we
        ///     construct a number of data elements in memory at runtime, rather than at compile time.
        /// </summary>
        /// <param name="sourceBounds">The bounds representing this sub-tree (line-column positions)</param>
        protected Statement(SourceBounds sourceBounds)
            : base(sourceBounds)
        {
        }
        #endregion
    }
}
