/*
 * Stores per-node analysis data keyed by node Id. Links from arguments to parameters and from
 * nodes to declarations are exposed as dictionaries that callers fill directly, while range
 * values, qualified names and value containers go through accessor methods. The getters return
 * null for a null or unknown node instead of throwing, the setters reject a null node with
 * ArgumentNullException, and a later set overwrites an earlier one.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries {
    internal class CommonNodeDataRegistry : ICommonNodeDataRegistry {
        public IDictionary<Guid, FormalParameterDeclaration> ArgumentParameters {
            get { return _argumentParameters; }
        }

        public IDictionary<Guid, Declaration> Declarations {
            get { return _declarations; }
        }

        /// <summary>
        /// Returns null both when nothing was stored and when null itself was stored, so callers
        /// cannot tell the two cases apart.
        /// </summary>
        public RangeValues GetRangeValues(Range range) {
            if (range == null || !_rangeValues.ContainsKey(range.Id)) {
                return null;
            }
            return _rangeValues[range.Id];
        }

        public void SetRangeValues(Range range, RangeValues rangeValues) {
            if(range == null)
                throw new ArgumentNullException("range");

            _rangeValues[range.Id] = rangeValues;
        }

        public string GetQualifiedName(StorageLocationDeclaration declaration) {
            if (declaration == null || !_qualifiedNames.ContainsKey(declaration.Id)) {
                return null;
            }
            return _qualifiedNames[declaration.Id];
        }

        public void SetQualifiedName(StorageLocationDeclaration declaration, string qualifiedName) {
            if(declaration == null)
                throw new ArgumentNullException("declaration");

            _qualifiedNames[declaration.Id] = qualifiedName;
        }

        /// <summary>
        /// Lazily creates one container per node Id and returns that same instance on every later
        /// call, so values written through it are shared by all callers. The node must not be null,
        /// since its Id is read directly.
        /// </summary>
        public NodeValueContainer RetrieveNodeValueContainer(INodeWithValue node) {
            if (!_nodeValues.ContainsKey(node.Id)) {
                var valueContainer = new NodeValueContainer(node);
                _nodeValues[node.Id] = valueContainer;
            }
            return _nodeValues[node.Id];
        }

        private readonly Dictionary<Guid, FormalParameterDeclaration> _argumentParameters = new Dictionary<Guid, FormalParameterDeclaration>();
        private readonly Dictionary<Guid, Declaration> _declarations = new Dictionary<Guid, Declaration>();

        /// <summary>
        /// Holds the containers created by RetrieveNodeValueContainer; entries are never removed.
        /// </summary>
        private readonly Dictionary<Guid, NodeValueContainer> _nodeValues = new Dictionary<Guid, NodeValueContainer>();
        private readonly Dictionary<Guid, RangeValues> _rangeValues = new Dictionary<Guid, RangeValues>();
        private readonly Dictionary<Guid, string> _qualifiedNames = new Dictionary<Guid, string>();
    }
}
