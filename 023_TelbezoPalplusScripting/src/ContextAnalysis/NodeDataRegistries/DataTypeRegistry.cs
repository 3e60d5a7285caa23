/*
 * Records the data type name chosen for each node by its Id. A lookup prefers a registered name,
 * then the node's own predefined type if it implements INodeWithPredefinedDataType, and otherwise
 * falls back to "Dummy"; a null node yields null.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries {
    internal class DataTypeRegistry : IDataTypeRegistry {
        private readonly Dictionary<Guid, string> _registeredDataTypes = new Dictionary<Guid, string>();

        public void SetDataType(Node expression, string valueType) {
            _registeredDataTypes[expression.Id] = valueType;
        }

        public string GetDataType(INode node) {
            if (node == null) return null;

            if (_registeredDataTypes.ContainsKey(node.Id)) {
                return _registeredDataTypes[node.Id];
            }

            return (node as INodeWithPredefinedDataType)?.DataType ?? "Dummy";
        }
    }
}
