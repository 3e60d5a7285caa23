using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines all handshaken properties of a method data property set..
    /// </summary>
    /// <remarks>this format is tightly coupled with the generic runtime,
    /// so please update RuntimeConstants, if you have to change any of its properties.</remarks>
    public interface IMethodDefinition : IParameterContainer, IParameterDescriptionContainer
    {
        /// <summary>
        /// The name of the method.
        /// </summary>
        string MethodName { get; set; }

        /// <summary>
        /// All property descriptions.
        /// </summary>
        IEnumerable<IScriptParameterDescription> ParameterDescriptions { get; }

        /// <summary>
        /// Informs the container about the introduction of a senior uper context of the related parameter description.
        /// </summary>
        /// <param name="parameterDescription">The parameter that has been propagateed.</param>
        void PropagateParameterDefinition(IScriptParameterDescription parameterDescription);
    }
}
