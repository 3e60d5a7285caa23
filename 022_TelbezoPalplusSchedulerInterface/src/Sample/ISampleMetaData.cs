using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Combines the scheduling instructions of a sample with its scheduler declarations.
    /// </summary>
    public interface ISampleMetaData : ISchedulingInstructionContainer
    {
        /// <summary>
        /// All scheduler declarations of the sample.
        /// </summary>
        IEnumerable<ISchedulerDeclaration> SchedulerDeclarations { get; }

        /// <summary>
        /// Adds or updates a scheduler declaration.
        /// </summary>
        /// <param name="schedulerDeclaration">The declaration to add or update.</param>
        void AddOrUpdate(ISchedulerDeclaration schedulerDeclaration);
    }
}
