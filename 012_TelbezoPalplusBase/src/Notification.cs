namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Messages the IMachine implementation may visualize
    /// </summary>
    public enum Notification
    {
        /// <summary>
        /// Lock states changed
        /// </summary>
        LockingUpdated,

        /// <summary>
        /// The user wants to stop the activity
        /// </summary>
        AbortRequested,

        /// <summary>
        /// The replacable storage device changed
        /// </summary>
        StorageDeviceChanged,

        /// <summary>
        /// An important setting was changed
        /// </summary>
        SettingsChanged,

        /// <summary>
        /// Automatic teardown of the connection like eventual shutdown has been requested
        /// </summary>
        DisconnectRequested,

        /// <summary>
        /// Post-initialization tasks have been executed
        /// </summary>
        InitializationCompleted,
        ForceNextLogin,
        ForceNextLogout,
        PasswordChange,
        WorkspaceLocked,

        /// <summary>
        /// The machine started an idle drift
        /// </summary>
        MachineIdleDriftStarted
    }
}
