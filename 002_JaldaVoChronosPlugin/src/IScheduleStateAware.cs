/*
 * Implementers receive an IScheduleEvents source to subscribe to schedule state changes.
 */
namespace JaldaVo.Chronos.Plugin
{
    public interface IScheduleStateAware
    {
        IScheduleEvents ScheduleEvents { set; }
    }
}
