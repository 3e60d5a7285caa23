using System;
using System.Runtime.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Scheduler.Collector
{
    /// <summary>
    /// Drops an action block state.
    /// </summary>
    [DataContract]
    public class ActionBlockDataDto
    {
        /// <summary>
        /// For serializers and object initializers. Id keeps its default value.
        /// </summary>
        public ActionBlockDataDto() { }

        public ActionBlockDataDto(Guid actionBlockId)
        {
            Id = actionBlockId;
        }

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Gets or sets the action block number.
        /// </summary>
        /// <value>
        /// The action block number.
        /// </value>
        [DataMember]
        public int ActionBlockNumber { get; set; }
        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        [DataMember]
        public ActionBlockState State { get; set; }
        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        /// <value>
        /// The start time.
        /// </value>
        [DataMember]
        public int StartTime { get; set; }
        /// <summary>
        /// Gets or sets the duration.
        /// </summary>
        /// <value>
        /// The duration.
        /// </value>
        [DataMember]
        public int Duration { get; set; }

        /// <summary>
        /// Type and ExecutingHead are data members with no explicit name, so renaming either
        /// property changes the serialized contract.
        /// </summary>
        [DataMember]
        public ActionBlockType Type { get; set; }


        [DataMember]
        public RobotHead ExecutingHead { get; set; }
    }
}
