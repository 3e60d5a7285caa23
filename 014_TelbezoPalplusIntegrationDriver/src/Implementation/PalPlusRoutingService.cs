/*
 * Routing and event forwarding for a PalPlus driver, active only when the driver is not offline.
 * The constructor builds an EventingService on this class's own incoming transport and a
 * RouterService that uses this object as its controller, then subscribes to MachineRemoteService
 * so machine event messages reach the eventing service. Startup works out the advertised host
 * address from the given endpoint, starts the router and marks routing as running. Shutdown stops
 * the router and clears that flag, and BeginDisposeRouterAndEventingServices disposes both
 * services in parallel.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Threading.Tasks;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Telbezo.Palplus.Integration.Driver.Helpers;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Routing;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    class PalPlusRoutingService : ServiceBase, IPalPlusRoutingService , IRoutingController
    {
        /// <summary>
        /// The logger is named after PalPlusDriver, so entries from this class appear under the
        /// driver's logger name.
        /// </summary>
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(PalPlusDriver).FullName);

        /// <summary>
        /// Both services are assigned only in the constructor's online branch and stay null when
        /// the driver is offline.
        /// </summary>
        private readonly EventingService _eventingService;
        private readonly RouterService _routerService;

        /// <summary>
        /// Holds the host, port and protocol that Startup fills in; GetHostAddress hands out a new
        /// RemoteAddress built from it rather than this instance.
        /// </summary>
        internal readonly PalRemoteAddress RoutingHostAddress = new PalRemoteAddress();

        /// <summary>
        /// Set true only at the end of a successful Startup and reset by Shutdown; IsRunning
        /// reports it.
        /// </summary>
        private bool _routingStarted;

        /// <summary>
        /// Given to EventingService through GetIncomingTransport, while outgoing traffic uses
        /// MachineRemoteService's factory.
        /// </summary>
        private readonly ITransportFactory _routingTransport = new DuplexNetTcpTransportFactory();

        /// <summary>
        /// The endpoint from the latest Startup, quoted in the "already started" error.
        /// </summary>
        private IPEndPoint _listeningEndpoint;
        
        

        #region Ctor



        /// <summary>
        /// Field initializers run before this body, so _routingTransport already exists when
        /// GetIncomingTransport is called below.
        /// </summary>
        public PalPlusRoutingService(PalPlusDriver driver) : base(driver)
        {
            if (!Driver.IsOffline)
            {
                var machineStatusService = GetPalPlusService<IMachineStatusService>();

                // The cast is needed because GetIncomingTransport is implemented explicitly and is
                // not reachable through this directly.
                _eventingService = new EventingService(((IRoutingController)this).GetIncomingTransport());
                _routerService = new RouterService(this, _eventingService)
                {
                    StatusService = machineStatusService
                };

                // From here on, machine messages under the string.Empty key are passed to
                // HandleEventMessageReceived.
                MachineRemoteService.RegisterEventConsumer(string.Empty, HandleEventMessageReceived); 
            }
            else
            {
                logger.Warn("The Routing is not enabled in Offline usage!");
            }
        }
        #endregion

        #region IRoutingController Members

        ITransportFactory IRoutingController.GetOutgoingTransport()
        {
            return MachineRemoteService.TransportFactory;
        }

        public Guid ClientId
        {
            get { return Driver.ClientId; }
        }

        public ConnectionState ConnectionState { get { return Driver.ConnectionState; }}

        public bool AllowMaintenanceAccess(bool verifyLock)
        {
            return Driver.AllowMaintenanceAccess(verifyLock);
        }

        ITransportFactory IRoutingController.GetIncomingTransport()
        {
            return this._routingTransport;
        }

        #endregion

        #region IPalPlusRoutingService Members

        public bool IsRunning
        {
            get { return _routingStarted; }
        }

        #endregion

        /// <summary>
        /// Messages that are not EventMessageType are silently dropped.
        /// </summary>
        void HandleEventMessageReceived(object message, object args)
        {
            var eventMessage = message as EventMessageType;
            if (eventMessage != null)
                _eventingService.OnEventAvailable(eventMessage);
        }
        
        
        /// <summary>
        /// Passes the host and port straight to the router service without checking them.
        /// </summary>
        internal void SetEndpoint(string host, int port)
        {
            logger.Info("Setting up Router Service Endpoint [{0}:{1}]", host, port);

            _routerService.SetEndpoint(host, port);
        }

        public RemoteAddress GetHostAddress()
        {
            return new RemoteAddress(RoutingHostAddress);
        }

        /// <summary>
        /// Uses non-legacy mode, so the DNS host name is tried before the first local IP.
        /// </summary>
        public void Startup(IPEndPoint driverEndpoint)
        {
            Startup(driverEndpoint, false);
        }

        /// <summary>
        /// Checks run in a fixed order: client mode, already running, then a null endpoint, each
        /// throwing before any state changes.
        /// </summary>
        public void Startup(IPEndPoint driverEndpoint, bool legacyIpAddressAnyMode)
        {
            if (Driver.IsClientMode)
                throw new DriverServiceException("The RoutingService cannot be started in Client mode!");

            if (IsRunning)
                throw new DriverException("Driver RoutingService is already started up, listening on " + _listeningEndpoint);

            if (driverEndpoint == null)
                throw new ArgumentNullException("driverEndpoint");

            if (Equals(IPAddress.Any, driverEndpoint.Address))
            {
                // get Name of first Interface 
                string ipAsString = null;

                if (!legacyIpAddressAnyMode)
                {
                    // read DNS name
                    ipAsString = NetworkHelper.GetHostName();
                }

                // fallback to any IP address
                if (String.IsNullOrEmpty(ipAsString))
                {
                    // set Routing Address to first active IP
                    var firstAddress = NetworkHelper.GetLocalIPAddress();
                    if (firstAddress != null)
                        ipAsString = firstAddress.ToString();
                }

                // Reached only when neither the host name nor a local IP could be found.
                if (ipAsString == null)
                    throw new DriverException("There is no active Networking interface for IPAddress.Any usage!");

                // set as Routing Address

                RoutingHostAddress.Host = ipAsString;
            }
            else
            {
                // set as Routing Address
                RoutingHostAddress.Host = driverEndpoint.Address.ToString();
            }

            
            
            // The port is copied unchanged from the endpoint in both branches.
            RoutingHostAddress.Port = driverEndpoint.Port;
            RoutingHostAddress.TransportProtocol = TransportProtocol.NetTcp;

            _listeningEndpoint = driverEndpoint;            

            //routerService endpoint is set in EnableLocalDriverMode based on the settings
            //that got instantiated
            if(!Driver.IsOffline && _routerService != null && !Equals(IPAddress.None,_listeningEndpoint.Address))
                _routerService.Start(_listeningEndpoint); 

            // For IPAddress.None, RoutingHostAddress and _listeningEndpoint already hold the new
            // values when this throws, but _routingStarted stays false.
            if (Equals(IPAddress.None, driverEndpoint.Address))
                throw new ArgumentException("IPAddress.None is not a valid Address");

            logger.Info("Driver Startup: listening to clients on endpoint {0}.", driverEndpoint);

            // Reached only after every check has passed, so IsRunning becomes true only on
            // success.
            _routingStarted = true;
        }

        /// <summary>
        /// Does nothing when Startup has not completed.
        /// </summary>
        public void Shutdown()
        {
            if (_routingStarted)
            {
                logger.Info("Driver shutdown..");

                // Timeout and faulted-channel errors are logged and swallowed so the flag is still
                // cleared; any other exception propagates and leaves _routingStarted true.
                try
                {
                    if (_routerService != null)
                        _routerService.Stop();                                                                                        
                }
                catch (TimeoutException ex)
                {
                    logger.ErrorException("Cannot shutdown service host.", ex);
                }
                catch (CommunicationObjectFaultedException ex)
                {
                    logger.ErrorException("Cannot shutdown service host.", ex);
                }
                finally
                {
                    logger.Info("Driver shutdown completed.");                    
                }
                
                _routingStarted = false;

            }

        }



        /// <summary>
        /// The outer task starts separate tasks for the router and eventing disposals so they run
        /// concurrently. It then waits on the router first and the eventing service second,
        /// completing only when both are done. If the router's disposal fails, Wait throws an
        /// AggregateException and the eventing task is not waited on.
        /// </summary>
        internal Task BeginDisposeRouterAndEventingServices()
        {
            return Task.Factory.StartNew(()=>
                                             {
                                                 Task disposeTaskRouter = null;
                                                 Task disposeTaskEventing = null;
                                                 if (_routerService != null)
                                                 {
                                                     disposeTaskRouter =Task.Factory.StartNew(() =>
                                                         {
                                                             _routerService.Dispose();
                                                         });
                                                 }
                                                 if (_eventingService != null)
                                                 {
                                                     disposeTaskEventing = Task.Factory.StartNew(() =>
                                                         {
                                                             _eventingService.Dispose();
                                                         });
                                                 }
                                                 if (disposeTaskRouter != null)
                                                 {
                                                     disposeTaskRouter.Wait();
                                                 }
                                                 if (disposeTaskEventing != null)
                                                 {
                                                     disposeTaskEventing.Wait();
                                                 }
                                             });
        }
    }
}
