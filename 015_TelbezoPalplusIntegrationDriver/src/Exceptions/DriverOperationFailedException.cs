using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// indicates exceptions caused by failure of a device operation.    
    /// </summary>
    public class DriverOperationFailedException : DriverException
    {
        /// <summary>
        /// Covers both PalOperationFailedException and PalInvalidOperationException. It is also the
        /// base of the direct-mode session error.
        /// </summary>
        public DriverOperationFailedException(string message)
            : base(message)
        { }

        public DriverOperationFailedException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
