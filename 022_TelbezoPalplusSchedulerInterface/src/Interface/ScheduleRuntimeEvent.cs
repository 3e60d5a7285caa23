using System;
using System.Runtime.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// The data contract namespace is part of the wire format. Clients that deserialize these
    /// values must use the same namespace, so it cannot be renamed on one side only.
    /// </summary>
    [DataContract(Namespace = "TELBEZO.PALplus.Scheduler.Interface")]
    public enum ScheduleRuntimeEvent
    {
        /// <summary>
        /// Members without an explicit value are numbered from 0 in declaration order, so this
        /// member is 0. Inserting a member above another shifts the numbers of every member that
        /// follows it.
        /// </summary>
        [EnumMember]
        ActionBlockStarted,

        /// <summary>
        /// Equals 1.
        /// </summary>
        [EnumMember]
        ActionBlockFinished,

        /// <summary>
        /// Equals 2. It is kept even though obsolete, because removing it would renumber every
        /// implicit member that follows.
        /// </summary>
        [Obsolete]
        [EnumMember]
        ActionBlockJitters,

        /// <summary>
        /// Equals 3.
        /// </summary>
        [EnumMember]
        ExecutionStarted,

        /// <summary>
        /// Equals 4.
        /// </summary>
        [EnumMember]
        ExecutionStopped,

        /// <summary>
        /// Equals 5. Value 6 is not assigned to any member, because Injected is pinned to 7.
        /// </summary>
        [EnumMember]
        ForecastUpdated,

        /// <summary>
        /// Used to tell conditional actionblocks that a specified signal has been injected
        /// </summary>
        [Obsolete("Get rid of this as soon as possible and use InjectedSignalEvent instead")]
        [EnumMember]
        Injected = 7,

        /// <summary>
        /// ExecutionPaused has no explicit value, so it follows Injected and equals 8.
        /// </summary>
        [EnumMember]
        ExecutionPaused,

        /// <summary>
        /// Follows ExecutionPaused and equals 9.
        /// </summary>
        [EnumMember]
        ActionBlockFailed
    }
}
