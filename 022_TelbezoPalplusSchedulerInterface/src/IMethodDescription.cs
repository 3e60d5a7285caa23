using Telbezo.Palplus.Base.ParameterFramework;
using System.Collections.Generic;
using Telbezo.Palplus.SchedulerInterface.Interface;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Represents a script method that can contain its own parameters.
    /// </summary>
    public interface IMethodDescription : IParameterContainer
    {
        /// <summary>
        /// Gets the script.
        /// </summary>
        IScriptDescription ScriptDescription { get; }

        /// <summary>
        /// Gets the method category groups.
        /// The categories and params are read from the script Document in the constructor and set in the ScriptDescription.
        /// </summary>
        IEnumerable<MethodParameterCategoryGroup> MethodCategoryGroups { get; }
    }
}
