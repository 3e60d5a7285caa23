/*
 * 24 distinct states numbered from 0, with no aliases, so Unknown, Unspecified and None never
 * compare equal.
 */
namespace Telbezo.Palplus.Integration.Driver.Scheduled
{
    /// <summary>
    /// Palplus runtime sample state
    /// </summary>
    public enum PalPlusSampleState
    {
        /// <summary>
        /// Unknown is 0, the default value, and inserting a member shifts every later value.
        /// </summary>
        Unknown,
        Created,
        Queued,
        Running,
        Done,
        Refused,
        Aborted,
        Unspecified,
        None,
        NotInQueue,
        InQueue,
        Waiting,
        Executing,
        Paused,
        PausedByError,
        Break,
        Aborting,
        HardAborting,
        Processed,
        PostProcessed,
        Completed,
        Rejected,
        Failed,
        Error
    }

}
