using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations
{
    /// <summary>
    /// Defines a method editor visualization group.
    /// </summary>
    [DataContract]
    public class MethodGroup : IMethodCategoryGroup, IEnumerable<IMethodCategoryGroupItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodGroup"/> class.
        /// </summary>
        public MethodGroup()
        {
            // Defaults: empty text, expanded, index 1. GroupItems is left null and must be
            // assigned before enumerating.
            this.GroupName = string.Empty;
            this.Description = string.Empty;
            this.IsExpanded = true;
            this.Index = 1;
        }

        /// <summary>
        /// Gets the name of the group.
        /// </summary>
        /// <value>
        /// The name of the group.
        /// </value>
        [DataMemberAttribute]
        public string GroupName { get; set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [DataMemberAttribute]
        public string Description { get; set; }

        /// <summary>
        /// Gets the index of this group relative to other groups. 1-based, camera category is always first.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        [DataMemberAttribute]
        public int Index { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is expanded.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is expanded; otherwise, <c>false</c>.
        /// </value>
        [DataMemberAttribute]
        public bool IsExpanded { get; set; }

        /// <summary>
        /// Gets the Parameter group parameters.
        /// Type is used rather than IMethodCategoryGroupItem as DataContract interfaces 
        /// are not allowed.
        /// </summary>
        /// <value>
        /// The group items.
        /// </value>
        [DataMemberAttribute]
        public List<MethodGroupItem> GroupItems { get; set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Example: a group named "Inject" at index 2, expanded, formats as
            // "MethodGroup[Inject(2) *Expanded]".
            return string.Format(
                "MethodGroup[{0}({1}) {2}]",
                this.GroupName,
                this.Index,
                this.IsExpanded ? "*Expanded" : "");
        }

        /// <summary>
        /// Gets the method group items.
        /// </summary>
        public IEnumerable<IMethodCategoryGroupItem> MethodGroupItems
        {
            // Cast over a null GroupItems throws ArgumentNullException.
            get { return this.GroupItems.Cast<IMethodCategoryGroupItem>(); }
        }

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1" /> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<IMethodCategoryGroupItem> GetEnumerator()
        {
            // Both enumerators go through the concrete list, because data contracts cannot
            // serialize interface-typed members.
            return this.GroupItems.Cast<IMethodCategoryGroupItem>().GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.
        /// </returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GroupItems.Cast<IMethodCategoryGroupItem>().GetEnumerator();
        }
    }
}
