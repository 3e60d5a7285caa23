namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represent the notification event id enumeration of notifications sent by drivers.
    /// </summary>
    public enum PalPlusNotificationEvent
    {
        /// <summary>
        /// message can not be identified by initiator.
        /// </summary>
        Unknown = 0,
  
        /// <summary>
        /// Event raised from a storage device if the content has been changed.
        /// </summary>
        StorageDeviceChanged = 2,

        /// <summary>
        /// No member uses value 1.
        /// </summary>
        AbortRequested = 3,
        Logout = 4,
        PasswordChange = 5,
    }
}
