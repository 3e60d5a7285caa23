using System.Collections.Generic;
using Telbezo.Palplus.Base;
using System.Runtime.Serialization;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.Integration.Driver.Scheduler;

namespace Telbezo.Palplus.Integration.Driver.Scheduler.Collector
{
    /// <summary>
    /// Drops sample data (ID, State, Mode) and the list of included action blocks states.
    /// </summary>
    [DataContract]
    public class SampleDataDto
    {
        /// <summary>
        /// Gets or sets the sample id.
        /// </summary>
        /// <value>
        /// The sample id.
        /// </value>
        [DataMember]
        public string SampleId { get; set; }
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        [DataMember]
        public PalPlusSampleState State { get; set; }
        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        [DataMember]
        public SampleExecutionMode Mode { get; set; }
        /// <summary>
        /// Gets or sets the action blocks.
        /// </summary>
        /// <value>
        /// The action blocks.
        /// </value>
        [DataMember]
        public List<ActionBlockDataDto> ActionBlocks { get; set; }
    }
}
