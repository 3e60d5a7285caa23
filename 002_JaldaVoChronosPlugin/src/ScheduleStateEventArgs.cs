using System;

namespace JaldaVo.Chronos.Plugin
{
    /// <summary>
    /// Base class to provide arguments for a schedule state change event
    /// </summary>
    public abstract class ScheduleStateEventArgs : EventArgs
    {
        /// <summary>
        /// Returns the new state of the schedule
        /// </summary>
        public abstract ScheduleState State { get; }

        /// <summary>
        /// Guid of the planner this event is for
        /// </summary>
        public abstract Guid PlanerID { get; }

        /// <summary>
        /// Name of the planner this event is for
        /// </summary>
        public abstract string PlanerName { get; }

        /// <summary>
        /// Returns the abort reason if aborting
        /// </summary>
        public abstract string AbortReason { get; }
    }
}
