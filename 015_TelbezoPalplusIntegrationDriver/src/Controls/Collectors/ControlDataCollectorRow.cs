using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    /// <summary>
    /// Defines a data row to be Collected
    /// </summary>
    [DataContract]
    public class ControlDataCollectorRow
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="ControlDataCollectorRow"/> class from being created.
        /// </summary>
        private ControlDataCollectorRow() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlDataCollectorRow"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="data">The data.</param>
        protected internal ControlDataCollectorRow(object key, object data)
        {
            // Key and Data are stored as given, without checks, so either may be null.
            Key = key;
            Data = data;
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        [DataMember]
        public object Key { get; private set; }
        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        [DataMember]
        public object Data { get; private set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Null parts print as empty. For example, key "Temp" with null data gives "Temp = ".
            return string.Format("{0} = {1}", Key, Data);
        }
    }
}
