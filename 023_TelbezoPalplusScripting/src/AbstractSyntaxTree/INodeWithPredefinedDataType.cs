using Telbezo.Palplus.SchedulerInterface.Sample;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Represends a node with a predefined data type.
    /// </summary>
    public interface INodeWithPredefinedDataType : INode
    {
        /// <summary>
        /// Gets the datatype
        /// </summary>
        /// <value>The datatype.</value>
        string DataType { get; }
    }
}
