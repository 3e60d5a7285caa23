using System.Collections.Generic;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines data that can be made available to any visitor.
    /// </summary>
    public interface IParseData
    {
        /// <summary>
        /// The root of the generated syntax tree.
        /// </summary>
        ISyntaxTree SyntaxTree { get; }

        /// <summary>
        /// true, if the script is validated semantically.
        /// </summary>
        bool IsValidated { get; set; }

        /// <summary>
        /// Retrieves the entry procedure profile.
        /// </summary>
        IEnumerable<IParameterDescription> ModuleEntryProcedure { get; set; }
    }
}
