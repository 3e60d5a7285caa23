namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Message types of logbook entries that are no system message.
    /// </summary>
    public static class MessageType
    {
        /// <summary>
        /// An ordinary entry (no error, warning or information).
        /// </summary>
        public const int Normal = 0;
    }
}
