using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Represents a base class for abstract syntax tree that we need to be able to parse and be executed.
    /// </summary>
    public class SyntaxTree : ISyntaxTree
    {
        #region Construction and destruction

        /// <summary>
        /// Construct a syntax tree that we need to be able to parse and be executed
        /// </summary>
        /// <param name="root">The instance of the tree's root node</param>
        public SyntaxTree(INode root)
        {
            Root = root;
        }
        #endregion

        #region Public

        /// <summary>
        /// Get the root node of the tree, this the only <see langword="public"/> property
        /// <returns>The root node of the tree</returns>
        public INode Root { get; }
        #endregion
    }
}
