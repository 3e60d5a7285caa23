using System;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// The driver status after a change (IPalPlusDriver.DriverStatusChanged).
    /// </summary>
    public class DriverStatusEventArgs : EventArgs
    {
        internal DriverStatusEventArgs(PalPlusDriverState status)
        {
            Status = status;
        }

        public PalPlusDriverState Status { get; private set; }
    }

    /// <summary>
    /// A notification of the instrument (IPalPlusDriver.NotificationReceived).
    /// </summary>
    public class NotificationEventArgs : EventArgs
    {
        internal NotificationEventArgs(PalPlusNotificationEvent notificationEvent)
        {
            NotificationEvent = notificationEvent;
        }

        public PalPlusNotificationEvent NotificationEvent { get; private set; }
    }

    /// <summary>
    /// The instrument's current status message text (IPalPlusDriver.StatusMessageChanged).
    /// </summary>
    public class StatusMessageEventArgs : EventArgs
    {
        internal StatusMessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    /// <summary>
    /// The driver connects to or disconnects from the instrument.
    /// </summary>
    internal class DriverConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// True for the notification made before the connection completes.
        /// </summary>
        public bool PreConnectRun { get; set; }
    }
}
