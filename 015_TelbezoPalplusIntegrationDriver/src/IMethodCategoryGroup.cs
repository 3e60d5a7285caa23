using System;
using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Iterating yields the same kind of items as MethodGroupItems. The group and each item carry
    /// their own Index. IsExpanded is only the initial GUI state.
    /// </summary>
    public interface IMethodCategoryGroup : IEnumerable<IMethodCategoryGroupItem>
    {
        /// <summary>
        /// Gets the name of the Group
        /// </summary>
        string GroupName { get; }
        
        /// <summary>
        /// Gets the description of the Group
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the index of the Group
        /// </summary>
        int Index { get; }

        /// <summary>
        /// Gets whether the Group is initially expanded in the Gui or not.
        /// </summary>
        bool IsExpanded { get; }

        /// <summary>
        /// Gets the list of items assigned to this Group
        /// </summary>
        System.Collections.Generic.IEnumerable<IMethodCategoryGroupItem> MethodGroupItems { get; }

    }
}
