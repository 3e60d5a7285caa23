using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines data that may be shown to the user.
    /// </summary>
    public interface IScriptDefinition : IParameterDescriptionContainer
    {
        /// <summary>
        /// The sample display name.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// The sample description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// All parameter descriptions, including sample parameters.
        /// </summary>
        IEnumerable<IScriptParameterDescription> ParameterDescriptions { get; set; }

        /// <summary>
        /// The script version string, kept alongside PlainTextHash and ScriptSource in the same
        /// definition. When the source changes, it has to be updated together with those values so
        /// the definition stays consistent.
        /// </summary>
        string ScriptVersion { get; set; }

        /// <summary>
        /// The hash created by SourceHashingCommand.
        /// </summary>
        string PlainTextHash { get; set; }

        /// <summary>
        /// THe actual executable script.
        /// </summary>
        IScriptSource ScriptSource { get; set; }

        /// <summary>
        /// Describes the return type of the script.
        /// </summary>
        IScriptParameterDescription ReturnValue { get; set; }

        /// <summary>
        /// Instructs the job if a standard job should be processed classic or customized.
        /// </summary>
        JobProcessingInstruction ProcessingInstruction { get; set; }
    }
}
