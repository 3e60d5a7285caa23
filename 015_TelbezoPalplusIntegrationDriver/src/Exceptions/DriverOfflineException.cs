using System;

namespace Telbezo.Palplus.Integration.Driver.Exceptions
{
    /// <summary>
    /// Represents the exception caused when any operation is started,
    /// but an offline operation running e.g. if remote is active and <see cref="Driver.Remote"/>IsOffline==true</typeparamref>.
    /// </summary>
    public class DriverOfflineException : DriverException
    {
        /// <summary>
        /// ToDriverException never produces this type. It is not part of the operation-failed or
        /// resource families.
        /// </summary>
        public DriverOfflineException(string message)
            : base(message)
        { }

        public DriverOfflineException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }   
    
}
