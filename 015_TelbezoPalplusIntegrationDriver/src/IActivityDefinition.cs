using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Iterating yields the activity's parameter definitions. IEnumerable is also inherited through
    /// the container.
    /// </summary>
    public interface IActivityDefinition : IParameterDefinitionContainer, IEnumerable<IParameterDefinition>
    {
        /// <summary>
        /// Gets a value indicating whether the capabilities/modules of an activity can always be found.
        /// </summary>
        bool CanRunOnNoHeadContext { get; }
    }

}
