using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Scripting.AbstractSyntaxTree;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scripting.ContextAnalysis.NodeDataRegistries.Interfaces
{
    /// <summary>
    /// Represents the parameter descriptions.
    /// </summary>
    public interface IParameterDescriptionsRegistry
    {
        /// <summary>
        /// Gets the parameter descriptions.
        /// </summary>
        /// <value>The parameter descriptions.</value>
        IDictionary<Guid, IParameterDescription> ObjectParameterDescriptions { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <returns></returns>
        IScriptParameterDescription GetParameterDescription(Declaration declaration);

        /// <summary>
        /// Sets the description.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <param name="scriptParameterDescription">The script parameter description.</param>
        void SetParameterDescription(Declaration declaration, IScriptParameterDescription scriptParameterDescription);
    }
}
