/*
 * Declares an empty internal class with no members or behavior.
 */
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;


namespace Telbezo.Palplus.Scheduler.Remote
{
    class DataObjectFactory
    {

    }
}
