using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Indicates exceptions caused by a faulty network connection.
    /// </summary>
    public class DriverCommunicationException : DriverException
    {
        /// <summary>
        /// ToDriverException never produces this type. It derives directly from DriverException.
        /// </summary>
        public DriverCommunicationException(string message)
            : base(message)
        { }

        public DriverCommunicationException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
