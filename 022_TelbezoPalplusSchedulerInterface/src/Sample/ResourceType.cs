/*
 * Names five resource kinds; with no explicit values, Robot is zero and the default.
 */
namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    public enum ResourceType
    {
        Robot,
        OverlappingResource,
        Analyzer,
        DataSystem,
        Other
    }
}
