using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

namespace Telbezo.Palplus.Scripting.Visitors
{
    /// <summary>
    /// Utility class to simplify creation and setting of new values for AST nodes.
    /// </summary>
    public class NodeValueContainer
    {
        /// <summary>
        /// Node constants take priority over anything set through this container.
        /// </summary>
        private readonly INodeWithValue _node;
        private object _value;
        private bool _derivesFromConstants;

        public NodeValueContainer(INodeWithValue node)
        {
            _node = node;
        }

        /// <summary>
        /// Returns the constant value of the node if present, otherwise the value set on this container,
        /// otherwise the node's default value.
        /// If the value of this node derives from constant values also has to be known and tracked.
        /// </summary>
        public object Value
        {
            get
            {
                // A constant on the node overrides any value set later, so SetNewValue has no
                // visible effect on such nodes.
                if (_node.ConstantValue != null)
                {
                    return _node.ConstantValue;
                }

                if (_value != null)
                {
                    return _value;
                }

                // Null when the node has no default value or does not provide one.
                return (_node as INodeWithDefaultValue)?.DefaultValue;
            }
        }

        public bool DerivesFromConstantValues
        {
            // A node constant always counts as constant-derived, whatever flag was set.
            get { return _node.ConstantValue != null || _derivesFromConstants; }
        }

        public void SetNewValue(object value, bool derivesFromConstants)
        {
            _value = value;
            _derivesFromConstants = derivesFromConstants;
        }

        public void CopyValueFrom(NodeValueContainer anotherContainer)
        {
            // Copies the resolved value, so a constant or default of the other node becomes this
            // container's explicit value.
            SetNewValue(anotherContainer.Value, anotherContainer.DerivesFromConstantValues);
        }
    }
}
