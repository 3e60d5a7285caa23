using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    ///   represent a list of all program elements that have a specified type
    /// </summary>
    public abstract class Subset : Node
    {
        #region Construction

        /// <summary>
        /// Constructs a new subset.
        /// </summary>
        /// <param name="sourceBounds">The bounds representing this sub-tree (line-column positions)</param>
        protected Subset(SourceBounds sourceBounds)
            : base(sourceBounds)
        {
        }
        #endregion
    }
}
