using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Indicates the exception caused by attempt of a method invocation which is forbidden to call in the current states of remote and driver.    
    /// </summary>
    public class DriverIllegalStateException : DriverException
    {
        /// <summary>
        /// Produced by ToDriverException only from an exact PalIllegalStateException. Subclasses of
        /// it fall through.
        /// </summary>
        public DriverIllegalStateException(string message)
            : base(message)
        { }

        public DriverIllegalStateException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
