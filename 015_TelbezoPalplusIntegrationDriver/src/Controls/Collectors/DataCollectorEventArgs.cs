using System;

namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    /// <summary>
    /// Sent with NewDataCollected. Key is the row key for a single Add, or a text such as "Added 3
    /// Data Rows" for a batch Add.
    /// </summary>
    public class DataCollectorEventArgs : EventArgs 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataCollectorEventArgs"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        internal DataCollectorEventArgs(object key)
        {
            Key = key;
        }

        /// <summary>
        /// Gets the argument.
        /// </summary>
        /// <value>
        /// The object argument.
        /// </value>
        public object Key { get; private set; }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return string.Format("<DataCollectorEventArgs Key={0} >", Key);
        }
    }
}
