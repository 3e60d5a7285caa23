using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Defines how to handle a set of scheduler declarations
    /// </summary>
    public interface ISchedulerDeclarationContainer : IEnumerable<ISchedulerDeclaration>
    {
        /// <summary>
        /// Adds a Scheduler declaration
        /// </summary>
        /// <param name="declarationName">The name of the declaration.</param>
        /// <param name="value">The value of the declaration.</param>
        void Add(string declarationName, object value);

        /// <summary>
        /// Adds or updates a scheduler declaration.
        /// </summary>
        /// <param name="declarationName">The name of the declaration.</param>
        /// <param name="value">The value of the declaration.</param>
        void AddOrUpdate(string declarationName, object value);

        /// <summary>
        /// Checks if a declaration is available.
        /// </summary>
        /// <param name="declarationName">The name of the declaration.</param>
        /// <returns>True if the name exists, false otherwise.</returns>
        bool IsDefined(string declarationName);

        /// <summary>
        /// Returns the declaration, if existing.
        /// </summary>
        /// <param name="declarationName">The name of the declaration.</param>
        /// <param name="declaration">The declaration.</param>
        /// <returns><c>true</c>If existing in the container, <c>false</c> otherwise.</returns>
        bool TryGet(string declarationName, out ISchedulerDeclaration declaration);

        /// <summary>
        /// Retrieves a declaration for a given name.
        /// It it is not in the container, <c>null</c> is returned.
        /// </summary>
        /// <param name="declarationName">The declaration to find.</param>
        /// <returns>The value, if found, <c>null</c> otherwise.</returns>
        ISchedulerDeclaration Get(string declarationName);

        /// <summary>
        /// Removes all stored scheduler declarations.
        /// </summary>
        void Clear();
    }
}
