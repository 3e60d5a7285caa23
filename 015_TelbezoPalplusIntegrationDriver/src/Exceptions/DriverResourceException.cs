using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// indicates exceptions caused by failure of a device operation.    
    /// </summary>
    public class DriverResourceException : DriverException
    {
        /// <summary>
        /// Covers PalResourceException and PalInvalidResourceException. It is also the base of
        /// DriverResourceNotAvailableException.
        /// </summary>
        public DriverResourceException(string message)
            : base(message)
        { }

        public DriverResourceException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
