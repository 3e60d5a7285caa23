namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// The state of an activity.
    /// </summary>
    public enum ActivityState
    {
        /// <summary>
        /// Off comes first, so a default-initialised value reads as Off.
        /// </summary>
        Off,
        Idle,
        ActivityRunning,
        ActivityWaiting
    }
}
