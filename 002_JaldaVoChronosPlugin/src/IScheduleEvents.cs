/*
 * Publishes schedule state changes as a standard EventHandler event.
 */
using System;

namespace JaldaVo.Chronos.Plugin
{
    public interface IScheduleEvents
    {
        event EventHandler<ScheduleStateEventArgs> ScheduleStateChanged;
    }
}
