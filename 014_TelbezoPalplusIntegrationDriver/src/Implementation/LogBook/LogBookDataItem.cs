/*
 * Holds one logbook entry as an immutable value: the id, message text, numeric message type and
 * timestamp are set once by the constructor and never change afterwards.
 */
using System;
using Telbezo.Palplus.Integration.Driver.LogBook;

namespace Telbezo.Palplus.Integration.Driver.Implementation.LogBook
{
    internal class LogBookDataItem : ILogBookDataItem
    {
        public LogBookDataItem(Guid id, string message, int messageType, DateTime timestampUtc)
        {
            Id = id;
            Message = message;
            MessageType = messageType;
            TimeStampUtc = timestampUtc;
        }

        public Guid Id { get; }

        public string Message { get; }

        public int MessageType { get; }

        public DateTime TimeStampUtc { get; }
    }
}
