using System;
namespace Telbezo.Palplus.Scripting.Visitors
{
    /// <summary>
    /// Represents a factory for creating <see cref="INestedSection"/> objects.
    /// </summary>
    public interface INestedSectionFactory
    {
        /// <summary>
        /// Creates the nested section.
        /// </summary>
        /// <returns></returns>
        INestedSection CreateNestedSection();

        /// <summary>
        /// Creates the nested section.
        /// </summary>
        /// <param name="onEnteringSection">The on entering section.</param>
        /// <param name="onLeavingSection">The on leaving section.</param>
        /// <returns></returns>
        INestedSection CreateNestedSection(Action onEnteringSection, Action onLeavingSection);
    }
}
