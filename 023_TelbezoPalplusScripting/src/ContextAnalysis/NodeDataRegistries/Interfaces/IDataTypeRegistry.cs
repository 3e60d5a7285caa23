using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces
{
    /// <summary>
    /// Represents a registory which stores values types of nodes.
    /// </summary>
    public interface IDataTypeRegistry
    {
        /// <summary>
        /// Sets the type of the expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="valueType">Type of the value.</param>
        void SetDataType(Node expression, string valueType);

        /// <summary>
        /// Gets the type of the value.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        string GetDataType(INode node);
    }
}
