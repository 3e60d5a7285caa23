/*
 * Job lifecycle states numbered 0 to 9, and a new field defaults to NotAssigned (0).
 */
namespace Telbezo.Palplus.Integration.Controls.OverlappingChart
{
    public enum JobState
    {
        NotAssigned = 0,
        Created = 1,
        Queued = 2,
        Parsed = 3,
        Running = 4,
        Done = 5,
        Refused = 6,
        Deleted = 7,
        Aborted = 8,
        Error = 9,
    }
}
