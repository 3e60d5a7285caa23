using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    ///     Indicates that a driver resource is not or no longer available.
    /// </summary>
    public class DriverResourceNotAvaiableException : DriverResourceException
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="message">The exception message.</param>
        public DriverResourceNotAvaiableException(string message) : base(message)
        {
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public DriverResourceNotAvaiableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
