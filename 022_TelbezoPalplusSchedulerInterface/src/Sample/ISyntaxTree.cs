namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines a Syntax Tree.
    /// </summary>

    public interface ISyntaxTree
    {
        /// <summary>
        /// The root if the tree.
        /// </summary>
        INode Root { get; }
    }
}
