using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces
{
    /// <summary>
    /// Represents a registry for return values of function calls.
    /// </summary>
    public interface IReturnValueRegistry
    {
        /// <summary>
        /// Gets the type of the return data.
        /// </summary>
        /// <param name="call">The call.</param>
        /// <returns></returns>
        string GetReturnDataType(Call call);

        /// <summary>
        /// Sets the type of the return data.
        /// </summary>
        /// <param name="call">The call.</param>
        /// <param name="dataType">Type of the data.</param>
        void SetReturnDataType(Call call, string dataType);

        /// <summary>
        /// Gets the return value.
        /// </summary>
        /// <param name="call">Call.</param>
        /// <returns></returns>
        object GetReturnValue(Call call);

        /// <summary>
        /// Sets the return value.
        /// </summary>
        /// <param name="call">Call.</param>
        /// <param name="returnValue">Value to be returned.</param>
        void SetReturnValue(Call call, object returnValue);
    }
}
