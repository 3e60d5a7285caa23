/*
 * Creates a new registry behind its interface on every call. Nothing is cached, so two calls give
 * two independent registries that share no state.
 */
using Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries {
    public class NodeDataRegistryFactory : INodeDataRegistryFactory {
        public ICallDataRegistry CreateCallDataRegistry() {
            return new CallDataRegistry();
        }

        public ICommonNodeDataRegistry CreateCommonNodeDataRegistry() {
            return new CommonNodeDataRegistry();
        }

        public IDataTypeRegistry CreateDataTypeRegistry() {
            return new DataTypeRegistry();
        }

        public IParameterDescriptionsRegistry CreateParameterDescriptionsRegistry() {
            return new ParameterDescriptionsRegistry();
        }

        public IReturnValueRegistry CreateReturnValueRegistry() {
            return new ReturnValueRegistry();
        }
    }
}
