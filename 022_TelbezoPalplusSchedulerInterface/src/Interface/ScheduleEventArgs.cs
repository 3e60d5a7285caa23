using System;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface
{
    /// <summary>
    /// Event data of <see cref="ISampleExecutionService.ScheduleExecutionEvent"/>: what happened to
    /// one action block of the schedule, and when.
    /// </summary>
    public class ScheduleEventArgs : EventArgs
    {
        public ScheduleEventArgs(ScheduleRuntimeEvent runtimeEvent, int actionBlockId, Guid guid, DateTime timeStamp, int startTime, int duration, ActionBlockState state)
        {
            Event = runtimeEvent;
            ActionBlockId = actionBlockId;
            Guid = guid;
            TimeStamp = timeStamp;
            StartTime = startTime;
            Duration = duration;
            State = state;
        }

        public ScheduleRuntimeEvent Event { get; }

        public int ActionBlockId { get; }

        public Guid Guid { get; }

        public DateTime TimeStamp { get; }

        /// <summary>The start time of the action block in milliseconds.</summary>
        public int StartTime { get; }

        /// <summary>The duration of the action block in milliseconds.</summary>
        public int Duration { get; }

        public ActionBlockState State { get; }
    }
}
