using Telbezo.Palplus.SchedulerInterface.Sample;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Represents a node with a default value.
    /// </summary>
    public interface INodeWithDefaultValue : INodeWithValue
    {
        /// <summary>
        /// Gets the default value of the node.
        /// </summary>
        /// <value>The default value.</value>
        object DefaultValue { get; }
    }
}
