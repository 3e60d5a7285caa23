using System;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Indicates the exception caused by abort of a device activity.    
    /// </summary>
    public class DriverAbortActivityException : DriverException
    {
        /// <summary>
        /// ToDriverException produces this only from an exact PalAbortActivityException.
        /// </summary>
        public DriverAbortActivityException(string message)
            : base(message)
        { }

        public DriverAbortActivityException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
