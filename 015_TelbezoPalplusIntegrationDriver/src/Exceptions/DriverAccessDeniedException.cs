using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Indicates the exception caused by reject of access from device requests.    
    /// </summary>
    public class DriverAccessDeniedException : DriverException
    {
        /// <summary>
        /// ToDriverException produces this only from an exact PalAccessDeniedException.
        /// </summary>
        public DriverAccessDeniedException(string message)
            : base(message)
        { }

        public DriverAccessDeniedException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
