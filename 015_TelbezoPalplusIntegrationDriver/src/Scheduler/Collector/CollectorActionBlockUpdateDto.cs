using System;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler;

namespace Telbezo.Palplus.Integration.Driver.Scheduler.Collector
{
    /// <summary>
    /// Data Transfer Object for Collector to update a single ActionBlock
    /// and transmit through DataExchange.ControlCollectorDataPackages
    /// </summary>
    [DataContract]
    public class CollectorActionBlockUpdateDto
    {
        /// <summary>
        /// Gets or sets the event.
        /// </summary>
        /// <value>
        /// The event.
        /// </value>
        [DataMember]
        public SchedulerInterface.Interface.ScheduleRuntimeEvent Event { get; set; }
        /// <summary>
        /// Gets or sets the time stamp UTC.
        /// </summary>
        /// <value>
        /// The time stamp UTC.
        /// </value>
        [DataMember]
        public DateTime TimeStampUtc { get; set; }
        /// <summary>
        /// Gets or sets the action block.
        /// </summary>
        /// <value>
        /// The action block.
        /// </value>
        [DataMember]
        public ActionBlockDataDto ActionBlock { get; set; }

    }
}
