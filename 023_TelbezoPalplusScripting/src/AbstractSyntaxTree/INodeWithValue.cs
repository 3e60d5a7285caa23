using Telbezo.Palplus.SchedulerInterface.Sample;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Represents a node with a value.
    /// </summary>
    public interface INodeWithValue: INode
    {
        /// <summary>
        /// Gets the value of the node.
        /// </summary>
        /// <value>The value.</value>
        object ConstantValue { get; }
    }
}
