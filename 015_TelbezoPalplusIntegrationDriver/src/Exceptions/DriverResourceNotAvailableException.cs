using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// indicates exceptions caused by failure of a device operation.    
    /// </summary>
    public class DriverResourceNotAvailableException : DriverResourceException
    {
        /// <summary>
        /// Derives from DriverResourceException, so handlers catching that type also receive this
        /// one.
        /// </summary>
        public DriverResourceNotAvailableException(string message)
            : base(message)
        { }

        public DriverResourceNotAvailableException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
