namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// The mounting state of the tool.
    /// </summary>
    public enum ToolMountingState
    {
        /// <summary>
        /// Could be undefined due to a failure during the mounting attempt.
        /// It could also be in a safe state (unmounted).
        /// </summary>
        Unknown,

        /// <summary>
        /// Mounting in progress.
        /// </summary>
        MountingInProgress,

        /// <summary>
        /// Last mounting attempt has failed.
        /// </summary>
        MountingFailed,

        /// <summary>
        /// Last mounting attempt has succeeded.
        /// </summary>
        MountingSucceeded
    }
}
