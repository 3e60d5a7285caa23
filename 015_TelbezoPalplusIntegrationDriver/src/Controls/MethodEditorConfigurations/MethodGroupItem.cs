using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations
{
    /// <summary>
    /// Defines a method editor visualization group member.
    /// </summary>
    [DataContract]
    public class MethodGroupItem : IMethodCategoryGroupItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MethodGroupItem"/> class.
        /// </summary>
        public MethodGroupItem()
        {
            // Name and Index are read-only aliases of PropertyName and PropertyIndex, so only the
            // latter two are serialized.
            this.PropertyName = string.Empty;
            this.PropertyIndex = 0;
            this.IsReadOnly = false;
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>
        /// The name of the property.
        /// </value>
        [DataMemberAttribute]
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets the property index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        [DataMemberAttribute]
        public int PropertyIndex { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is read-only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is read-only, else <c>false</c>.
        /// </value>
        [DataMemberAttribute]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets the name of the item.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get { return this.PropertyName; } }

        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <value>
        /// The index.
        /// </value>
        public int Index { get { return this.PropertyIndex; } }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Example: item "Volume" at index 3, not read-only, formats as
            // "MethodGroupItem[Volume(3) ]".
            return string.Format(
                "MethodGroupItem[{0}({1}) {2}]",
                this.Name,
                this.Index,
                this.IsReadOnly ? "*ReadOnly" : "");
        }
    }
}
