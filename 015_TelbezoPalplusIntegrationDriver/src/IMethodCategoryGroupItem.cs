using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// The item's Index is separate from the owning group's Index. IsReadOnly is only the initial
    /// GUI state.
    /// </summary>
    public interface IMethodCategoryGroupItem
    {
        /// <summary>
        /// Gets the name of the Item
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the index of the Group Item
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Gets whether the Group Item is initialy readonly in the Gui or not.
        /// </summary>
        bool IsReadOnly { get; }
    }
}
