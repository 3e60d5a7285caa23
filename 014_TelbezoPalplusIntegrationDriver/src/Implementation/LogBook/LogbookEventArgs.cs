/*
 * Event payload that relays one new logbook entry to subscribers; all four values are fixed in the
 * constructor, whose parameter order (message, id, time, type) differs from LogBookDataItem's.
 */
using System;
using Telbezo.Palplus.Integration.Driver.LogBook;

namespace Telbezo.Palplus.Integration.Driver.Implementation.LogBook
{
    public class LogBookEventArgs : EventArgs
    {
        public LogBookEventArgs(string message, Guid id, DateTime dateTime, int messageType)
        {
            Message = message;
            Id = id;
            Timestamp = dateTime;
            MessageType = messageType;
        }

        public string Message { get; private set; }

        public Guid Id { get; private set; }

        public DateTime Timestamp { get; private set; }

        public int MessageType { get; private set; }
    }
}
