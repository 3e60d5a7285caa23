using System;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using NLog;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    /// <summary>
    /// Base of the driver's services: gives access to the driver, to the PalPlus machine services
    /// (from the driver, or from a factory of its own), the connection check and the mapping of
    /// PalPlus and communication errors onto driver exceptions.
    /// </summary>
    internal class ServiceBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ServiceBase).FullName);

        private readonly IServiceFactory _serviceFactory;
        private IMachineRemoteService _machineRemoteService;

        internal ServiceBase(IPalPlusDriverInternal driver)
            : this(driver, (IServiceFactory)null)
        {
        }

        /// <summary>
        /// The services are taken from serviceFactory instead of the driver's own factory, e.g. for
        /// the offline services.
        /// </summary>
        internal ServiceBase(IPalPlusDriverInternal driver, IServiceFactory serviceFactory)
        {
            if (driver == null) throw new ArgumentNullException("driver");
            Driver = driver;
            _serviceFactory = serviceFactory;
        }

        internal ServiceBase(IPalPlusDriverInternal driver, IMachineRemoteService machineRemoteService)
            : this(driver, (IServiceFactory)null)
        {
            _machineRemoteService = machineRemoteService;
        }

        /// <summary>
        /// The driver this service belongs to.
        /// </summary>
        protected internal IPalPlusDriverInternal Driver { get; private set; }

        /// <summary>
        /// The remote service of the machine connection; resolved on first use.
        /// </summary>
        protected internal IMachineRemoteService MachineRemoteService
        {
            get
            {
                if (_machineRemoteService == null)
                {
                    _machineRemoteService = GetPalPlusService<IMachineRemoteService>();
                }
                return _machineRemoteService;
            }
        }

        /// <summary>
        /// Returns the PalPlus service of type T, from the factory given to this service or else
        /// from the driver.
        /// </summary>
        /// <exception cref="DriverServiceNotFoundException">the service is not available</exception>
        protected internal T GetPalPlusService<T>() where T : class
        {
            if (_serviceFactory == null)
            {
                return Driver.GetPalPlusService<T>();
            }
            T service = _serviceFactory.GetService<T>();
            if (service == null)
            {
                throw new DriverServiceNotFoundException(typeof(T));
            }
            return service;
        }

        /// <summary>
        /// Returns the driver service of type T (see IServiceLocator.GetService).
        /// </summary>
        protected internal T GetService<T>() where T : class
        {
            return Driver.Services.GetService<T>();
        }

        /// <summary>
        /// Throws a <see cref="DriverCommunicationException"/> when the driver is not connected to
        /// the instrument.
        /// </summary>
        protected internal virtual void CheckConnected()
        {
            if (!Driver.IsConnected)
            {
                throw new DriverCommunicationException("The driver is not connected to the instrument.");
            }
        }

        /// <summary>
        /// Maps a communication failure (WCF, timeout, ...) onto a driver exception for the caller
        /// to throw.
        /// </summary>
        protected internal static DriverCommunicationException RaiseDriverCommunicationError(Exception exception)
        {
            logger.Error(exception, "Driver communication error");
            return new DriverCommunicationException(DriverException.GetMessage(exception), exception);
        }

        /// <summary>
        /// Maps an error of the instrument or of the driver itself onto a driver exception for the
        /// caller to throw. PalPlus errors become the matching driver exception type.
        /// </summary>
        protected internal static DriverException RaiseInternalDriverError(Exception exception)
        {
            logger.Error(exception, "Internal driver error");
            var palException = exception as PalException;
            if (palException != null)
            {
                return DriverException.ToDriverException(palException);
            }
            return new DriverException(DriverException.GetMessage(exception), exception);
        }

        /// <summary>
        /// An operation failed; the returned exception carries the message and the cause.
        /// </summary>
        protected internal static DriverOperationFailedException RaiseDriverOperationFailed(string message, Exception exception)
        {
            logger.Error(exception, message);
            return new DriverOperationFailedException(DriverException.GetMessage(message, exception), exception);
        }

        /// <summary>
        /// Throws the driver exception that matches the given exception (callers may also write
        /// "throw RaiseDriverException(e)"; the method itself always throws).
        /// </summary>
        protected internal static DriverException RaiseDriverException(Exception exception)
        {
            throw RaiseInternalDriverError(exception);
        }

        /// <summary>
        /// Throws the driver exception that matches the given exception, with the message put in
        /// front (a null message adds nothing).
        /// </summary>
        protected internal static DriverException RaiseDriverException(string message, Exception exception)
        {
            var palException = exception as PalException;
            if (palException != null)
            {
                logger.Error(exception, message);
                throw DriverException.ToDriverException(message, palException);
            }
            throw RaiseInternalDriverError(exception);
        }
    }
}
