using System;
using System.Collections.Generic;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces
{
    /// <summary>
    /// Represents the result of the context analysis of a call.
    /// </summary>
    public interface ICallDataRegistry
    {
        /// <summary>
        /// Gets the overlap information.
        /// </summary>
        /// <value>The overlap information.</value>
        IDictionary<Guid, OverlapInfo> OverlapInfos { get; }

        /// <summary>
        /// Gets the procedure declarations.
        /// </summary>
        /// <value>The procedure declarations.</value>
        IDictionary<Guid, ProcedureDeclaration> ProcedureDeclarations { get; }

        /// <summary>
        /// Gets the procedure descriptions.
        /// </summary>
        /// <value>The procedure descriptions.</value>
        IDictionary<Guid, IActivityDescriptionData> ActivityDescriptions { get; }

        /// <summary>
        /// Registers the type of the call.
        /// </summary>
        /// <param name="call">The call.</param>
        /// <param name="type">The type.</param>
        void RegisterCallType(Call call, CallType type);

        /// <summary>
        /// Determines whether the call is of the specified type.
        /// </summary>
        /// <param name="call">The call.</param>
        /// <param name="type">The type.</param>
        /// <returns>
        /// 	<c>true</c> if [is call of type] [the specified call]; otherwise, <c>false</c>.
        /// </returns>
        // An skript 'call' might be a procedure as well as a activity, here we need to
        // identify which type the call has and track it for later interpretaion.
        bool IsCallOfType(Call call, CallType type);

        /// <summary>
        /// Adds the kind the call.
        /// </summary>
        /// <param name="call">The call.</param>
        /// <param name="additionalType">Type of the additional.</param>
        void EnhanceCallType(Call call, CallType additionalType);
    }
}
