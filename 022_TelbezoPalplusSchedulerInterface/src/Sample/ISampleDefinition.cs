using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines required definition data to describe a sample.
    /// </summary>
    public interface ISampleDefinition : IParameterDescriptionContainer, IParameterContainer
    {
        /// <summary>
        /// The sample parameter definitions.
        /// </summary>
        IEnumerable<IScriptParameterDescription> ParameterDescriptions { get; }

        /// <summary>
        /// Informs the container about the introduction of a senior uper context of the related parameter description.
        /// </summary>
        /// <param name="parameterDescription">The parameter that has been propagateed.</param>
        void PropagateParameterDefinition(IScriptParameterDescription parameterDescription);
    }
}
