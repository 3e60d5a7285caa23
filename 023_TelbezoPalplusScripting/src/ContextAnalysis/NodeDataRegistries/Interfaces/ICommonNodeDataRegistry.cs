using System;
using System.Collections.Generic;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.Scripting.Visitors;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces
{
    /// <summary>
    /// Represents a collection of information from context analysis which is available to multiple node types.
    /// </summary>
    public interface ICommonNodeDataRegistry
    {
        /// <summary>
        /// Gets the argument parameters.
        /// </summary>
        /// <value>The argument parameters.</value>
        IDictionary<Guid, FormalParameterDeclaration>   ArgumentParameters { get; }

        /// <summary>
        /// Gets the declarations.
        /// </summary>
        /// <value>The declarations.</value>
        IDictionary<Guid, Declaration>                  Declarations { get; }

		/// <summary>
		/// Gets the range values.
		/// </summary>
		/// <param name="range">The range.</param>
		/// <returns></returns>
		RangeValues GetRangeValues(Range range);

		/// <summary>
		/// Sets the range values.
		/// </summary>
		/// <param name="range">The range.</param>
		/// <param name="rangeValues">The range container.</param>
		void SetRangeValues(Range range, RangeValues rangeValues);

		/// <summary>
        /// Build qualified name and store it for later retrieval
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <returns></returns>
        string GetQualifiedName(StorageLocationDeclaration declaration);

        /// <summary>
        /// Sets the name of the qualified.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="qualifiedName">Name of the qualified.</param>
        void SetQualifiedName(StorageLocationDeclaration declaration, string qualifiedName);

        /// <summary>
        /// Includes the value of nodes where VisitMEMBER or VisitEXPRESSION were called.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        NodeValueContainer RetrieveNodeValueContainer(INodeWithValue node);
    }
}
