using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface.Interface;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Represents a script that can contain its own parameters.
    /// </summary>
    public interface IScriptDescription : IParameterDescriptionContainer
    {
        /// <summary>
        /// Gets the method category groups.
        /// The categories and params are read from the script Document in the constructor and set in the ScriptDescription.
        /// </summary>
        IEnumerable<MethodParameterCategoryGroup> MethodCategoryGroups { get; }

        /// <summary>
        /// Gets the name of the script.
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Gets the document within <see cref="string"/>.
        /// </summary>
        XDocument Document { get; }

        /// <summary>
        /// Gets the name of the script file.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets all parameter descriptions needed to control this sample.
        /// </summary>
        IEnumerable<IParameterDescription> SampleParameterDescriptions { get; }

        /// <summary>
        /// Gets a value indicating whether [script is overlappable].
        /// </summary>
        bool Overlappable { get; }

        /// <summary>
        /// Gets the script code.
        /// </summary>
        string Script { get; }

        /// <summary>
        /// Gets the Script Version
        /// </summary>
        string ScriptVersion { get; }

        /// <summary>
        /// Gets the method parameter descriptions with its embedded <see cref="ProgramParameterInfo" /> categories.
        /// </summary>
        IEnumerable<IParameterDescription> MethodParameterDescriptions { get; }

        /// <summary>
        /// Gets the return value parameter description.
        /// </summary>
        IParameterDescription ReturnValueParameterDescriptions { get; }

        /// <summary>
        /// Gets the script source.
        /// </summary>
        /// <returns></returns>
        IScriptSource GetScriptSource();
    }
}
