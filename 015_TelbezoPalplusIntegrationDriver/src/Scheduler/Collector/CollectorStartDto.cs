using System;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.Integration.Driver.Scheduler.Collector
{
    /// <summary>
    /// Drops the schedule start information. Start time (UTC).
    /// </summary>
    [DataContract]
    public class CollectorStartDto
    {
        /// <summary>
        /// Gets or sets the start time UTC.
        /// </summary>
        /// <value>
        /// The start time UTC.
        /// </value>
        [DataMember]
        public DateTime StartTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets the status message.
        /// </summary>
        /// <value>
        /// The status message.
        /// </value>
        [DataMember]
        public string StatusMessage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is version4.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is version4; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsV4Scheduler { get; set; }
    }
}
