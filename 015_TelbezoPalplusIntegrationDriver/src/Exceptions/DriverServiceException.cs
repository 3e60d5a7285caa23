using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// The exception is thrown when a service of the driver cannot be registered, found or
    /// started.
    /// </summary>
    public class DriverServiceException : DriverException
    {
        public DriverServiceException(string message)
            : base(message)
        {
        }

        public DriverServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
