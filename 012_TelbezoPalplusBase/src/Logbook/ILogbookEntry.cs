/*
 * Read-only logbook record with an identifier, local and offset timestamps, message text and an
 * integer message type.
 */
using System;

namespace Telbezo.Palplus.Base.Logbook
{
    /**
     * Entity that represents a ILogbookEntry
     * */
    public interface ILogbookEntry
    {
        Guid Id { get; }
        DateTime TimeStamp { get; }
        DateTimeOffset TimeStampOffset { get; }
        String Message { get; }
        int MessageType { get; }
    }
}
