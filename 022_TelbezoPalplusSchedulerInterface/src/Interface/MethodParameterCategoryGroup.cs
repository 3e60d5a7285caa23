using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// A named group of method parameters, shown together.
    /// </summary>
    public class MethodParameterCategoryGroup
    {
        public MethodParameterCategoryGroup(string groupName, int index, IEnumerable<MethodParameterCategoryGroupItem> groupItems)
        {
            GroupName = groupName;
            Index = index;
            GroupItems = new List<MethodParameterCategoryGroupItem>(groupItems);
        }

        public string GroupName { get; }

        /// <summary>The place of the group among the groups.</summary>
        public int Index { get; }

        public IEnumerable<MethodParameterCategoryGroupItem> GroupItems { get; }
    }

    /// <summary>
    /// A parameter of a <see cref="MethodParameterCategoryGroup"/>.
    /// </summary>
    public class MethodParameterCategoryGroupItem
    {
        public MethodParameterCategoryGroupItem(string name, string propertyName, int index)
        {
            Name = name;
            PropertyName = propertyName;
            Index = index;
        }

        public string Name { get; }

        public string PropertyName { get; }

        /// <summary>The place of the item in its group.</summary>
        public int Index { get; }
    }
}
