using Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper;

namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree
{
    /// <summary>
    /// Interface for obtaining an appropriate typed value from the value nodes
    /// </summary>
    /// <typeparam name="TConversionType">target type for the conversion to be performed </typeparam>
    internal interface IValue<TConversionType>
    {
        /// <summary>
        /// Each value node returns its content already converted to TConversionType, so callers
        /// need no cast.
        /// </summary>
        TConversionType Value();
    }
}
