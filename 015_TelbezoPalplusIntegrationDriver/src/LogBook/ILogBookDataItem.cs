using System;

namespace Telbezo.Palplus.Integration.Driver.LogBook
{
    /// <summary>
    /// additional callback data to raised event to call data parameter
    /// </summary>
    public interface ILogBookDataItem
    {
        /// <summary>
        /// unqiue identifier
        /// </summary>
        Guid Id { get; }
        
        /// <summary>
        /// log message
        /// </summary>
        string Message { get; }

        /// <summary>
        /// log message type
        /// </summary>
        int MessageType { get; }

        /// <summary>
        /// timestamp when message has been created utc
        /// </summary>
        DateTime TimeStampUtc { get; }

    }
}
