namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces
{
    /// <summary>
    /// Factory for creating node data registries.
    /// </summary>
    public interface INodeDataRegistryFactory
    {
        /// <summary>
        /// Creates the data registry for calls.
        /// </summary>
        /// <returns></returns>
        ICallDataRegistry CreateCallDataRegistry();

        /// <summary>
        /// Creates the common node data registry.
        /// </summary>
        /// <returns></returns>
        ICommonNodeDataRegistry CreateCommonNodeDataRegistry();

        /// <summary>
        /// Creates the data type registry.
        /// </summary>
        /// <returns></returns>
        IDataTypeRegistry CreateDataTypeRegistry();

        /// <summary>
        /// Creates the parameter descriptions registry.
        /// </summary>
        /// <returns></returns>
        IParameterDescriptionsRegistry CreateParameterDescriptionsRegistry();

        /// <summary>
        /// Creates the return value registry.
        /// </summary>
        /// <returns></returns>
        IReturnValueRegistry CreateReturnValueRegistry();
    }
}
