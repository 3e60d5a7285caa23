/*
 * Hosts a WCF service that answers some IRouterService operations locally and relays raw SOAP
 * messages to outgoing proxies. Start opens two listening endpoints plus the EventingService at
 * the same address; SetEndpoint creates the machine and scheduler proxies and must run before
 * ProcessMessage will relay anything. RelayMessage picks the proxy from the path in the request's
 * To header. Data logging subscriptions are registered with StatusService, whose callback
 * ReceiveDataLoggingUpdate stores packets that GetDataLoggingUpdate then hands out. Most
 * operations first check that the controller is connected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Web.Services.Protocols;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.PalPlusApi.Routing
{
    /// <summary>
    /// Multiple concurrency lets calls run in parallel on the single instance, which is why the
    /// shared dictionaries are guarded by lockHandle; AddressFilterMode.Any and
    /// ValidateMustUnderstand = false let messages through even when their To address or
    /// mustUnderstand headers do not match this host.
    /// </summary>
    [ServiceBehavior(Namespace = "http://vendor.example/pal3/api/v1/",
                     InstanceContextMode = InstanceContextMode.Single,
                     ConcurrencyMode = ConcurrencyMode.Multiple,
                     AddressFilterMode = AddressFilterMode.Any,
                     UseSynchronizationContext = false,
                     ValidateMustUnderstand = false)]
    internal sealed class RouterService : IRouterService, IDisposable
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private readonly IRoutingController controller;
        private readonly EventingService eventingService;
        private readonly string cacheVersion = string.Empty;

        private bool disposed;
        private bool started;
        private ServiceHost serviceHost;
        /// <summary>
        /// Both proxies stay null until SetEndpoint; the properties below throw instead of
        /// returning null.
        /// </summary>
        private IRouterService machineServiceProxy;
        private IRouterService schedulerServiceProxy;
        private DataVersionType dataVersion;
        /// <summary>
        /// Maps subscription ids returned by StatusService to the subscription the client sent,
        /// used to filter packets by topic.
        /// </summary>
        private readonly Dictionary<int, StatusSubscriptionType> statusSubscriptions = new Dictionary<int, StatusSubscriptionType>();
        /// <summary>
        /// Latest data logging packets, keyed by parameter name followed by object id.
        /// </summary>
        private readonly Dictionary<string, StatusTypePacket> dataLoggingPackets = new Dictionary<string, StatusTypePacket>();
        private readonly Object lockHandle = new object();

        public RouterService(IRoutingController controller, EventingService eventingService)
        {
            if (eventingService == null)
                throw new ArgumentNullException("eventingService");
            
            if (controller == null)
                throw new ArgumentNullException("controller");

            this.serviceHost = serviceHost;
            this.eventingService = eventingService;
            this.controller = controller;

            // This is a process-wide setting for outgoing HTTP connections per host, not a setting
            // of this instance.
            ServicePointManager.DefaultConnectionLimit = 10;
        }

        /// <summary>
        /// Throws CommunicationException with the text "CommunicationException: The routing service
        /// is not available." until SetEndpoint has run.
        /// </summary>
        private IRouterService MachineServiceProxy
        {
            get
            {
                if (machineServiceProxy == null)
                    ThrowException<CommunicationException>("The routing service is not available.");

                return machineServiceProxy;
            }
        }

        private IRouterService SchedulerServiceProxy
        {
            get
            {
                if (schedulerServiceProxy == null)
                    ThrowException<CommunicationException>("The routing service is not available.");

                return schedulerServiceProxy;
            }
        }

        public EventingService EventingService
        {
            get { return eventingService; }
        }

        /// <summary>
        /// Only InvalidOperationException, CommunicationObjectFaultedException and TimeoutException
        /// are wrapped in PalOperationFailedException; any other exception propagates unchanged.
        /// </summary>
        internal void Start(IPEndPoint listeningEndpoint)
        {
            Exception startException = null;

            try
            {
                var transport = controller.GetIncomingTransport();

                Uri baseAddress = transport.GetEndpointUri(listeningEndpoint.Address.ToString(), listeningEndpoint.Port,
                                                           string.Empty);
                serviceHost = new ServiceHost(this, baseAddress);

                // Both endpoints serve the same contract and this same instance; they differ only
                // in path, which RelayMessage uses to choose the proxy.
                serviceHost.AddServiceEndpoint(typeof (IRouterService), transport.CreateBinding(),
                                               "/PalPlusWebservice");
                serviceHost.AddServiceEndpoint(typeof(IRouterService), transport.CreateBinding(),
                                               "/PalPlusSchedulerWebservice");

                var debugBehavior = serviceHost.Description.Behaviors.Find<ServiceDebugBehavior>();
                debugBehavior.IncludeExceptionDetailInFaults = true;

                // host the EventingService at the same address
                eventingService.Start(listeningEndpoint);
                // The eventing service is started before this host opens.
                serviceHost.Open();
            }
            catch (InvalidOperationException e)
            {
                startException = e;
            }
            catch (CommunicationObjectFaultedException e)
            {
                startException = e;
            }
            catch (TimeoutException e)
            {
                startException = e;
            }
            if (startException != null)
            {
                throw new PalOperationFailedException("Driver startup failed.", startException);
            }
        }

        internal void Stop()
        {
            eventingService.Stop();

            // The null check covers Stop being called without a successful Start.
            if (serviceHost != null && serviceHost.State != CommunicationState.Faulted)
            {
                serviceHost.Close();
            }
        }

        internal IMachineStatusService StatusService { get; set; }

        /// <summary>
        /// Sets the started flag that ProcessMessage checks, so relaying depends on this call and
        /// not on Start.
        /// </summary>
        internal void SetEndpoint(string host, int port)
        {
            if (disposed) throw new ObjectDisposedException(ToString());
            if (host == null) throw new ArgumentNullException("host");
          
            var transport = controller.GetOutgoingTransport();
            Binding binding = transport.CreateBinding();
            EndpointAddress address = new EndpointAddress(transport.GetEndpointUri(host, port, "PalPlusWebservice"));
            ChannelFactory<IRouterService> factory = new ChannelFactory<IRouterService>(binding, address);
            // Turns off the client-side check for mustUnderstand headers, which relayed messages
            // may carry.
            factory.Endpoint.Behaviors.Add(new MustUnderstandClientBehavior(false));
            machineServiceProxy = factory.CreateChannel();
            ((IContextChannel)MachineServiceProxy).OperationTimeout = new System.TimeSpan(0, 20, 0);

            // The scheduler proxy uses the same binding but keeps the default operation timeout;
            // only the machine proxy gets 20 minutes.
            EndpointAddress schedulerAddress = new EndpointAddress(transport.GetEndpointUri(host, port, "PalPlusSchedulerWebservice"));
            ChannelFactory<IRouterService> schedulerFactory = new ChannelFactory<IRouterService>(binding, schedulerAddress);
            schedulerFactory.Endpoint.Behaviors.Add(new MustUnderstandClientBehavior(false));
            schedulerServiceProxy = schedulerFactory.CreateChannel();
             
            started = true;
        }

        #region Implementation of IService

        /// <summary>
        /// Does not check the connection; an unknown subscription id returns packets for all topics
        /// instead of failing. Packets are not removed, so each call returns what is currently
        /// stored.
        /// </summary>
        public StatusType GetDataLoggingUpdate(int subscriptionId)
        {
            var response = new StatusType();
           
            lock (lockHandle)
            {
                StatusSubscriptionType subscription;
                if (statusSubscriptions.TryGetValue(subscriptionId, out subscription))
                {
                    List<StatusTypePacket> filteredPackets = new List<StatusTypePacket>();
                    foreach (StatusTypePacket packet in dataLoggingPackets.Values)
                    {
                        if (packet.topicId == subscription.topicId)
                            filteredPackets.Add(packet);
                    }
                    response.Packet = filteredPackets.ToArray();
                }
                else
                {
                    response.Packet = dataLoggingPackets.Values.ToArray();
                }
            }
            return response;
        }

        public GetEventMessagesResponse GetEventMessages(GetEventMessagesRequest request)
        {
            CheckConnected();
            return eventingService.GetEventMessages(request);
        }

        private void CheckConnected()
        {
            if (controller.ConnectionState != ConnectionState.Connected)
            {
                throw new CommunicationException("The main service is not connected!");
            }
        }

        public long GetEventMessageId()
        {
            CheckConnected();
            return eventingService.GetEventMessageId();
        }

        public int AddDataLoggingSubscription(Guid clientId, StatusSubscriptionType subscription)
        {
            if (StatusService != null)
            {
                CheckConnected();
                if (subscription.address != null)
                {
                    if (subscription.address.StartsWith("udp"))
                    {
                        // not supported
                        return -1;
                    }
                    if (subscription.address.StartsWith("tcp"))
                    {
                        // not supported
                        return -1;
                    }
                    if (subscription.address.StartsWith("soap"))
                    {
                        var subscriptionId = StatusService.AddDataLoggingSubscription(controller.ClientId, new StatusSubscriptionData(DataLoggerEndpoint.CreateLocal(ReceiveDataLoggingUpdate), (SubscriptionTopics) subscription.topicId));
                         lock (lockHandle)
                         {
                            statusSubscriptions.Put(subscriptionId, subscription);
                         }
                        return subscriptionId;
                   }
                }
            }
            return -1;
        }

        /// <summary>
        /// The local entry is removed first, so filtering stops even when the remote call below
        /// fails; that failure is only logged at debug level.
        /// </summary>
        public void RemoveDataLoggingSubscription(int subscriptionId)
        {
            CheckConnected();
            lock (lockHandle)
            {
                statusSubscriptions.Remove(subscriptionId);                
            }

            try
            {
                //This call may fail after a Reboot
                StatusService.RemoveDataLoggingSubscription(subscriptionId);
            }
            catch(Exception ex)
            {
                logger.Debug("Error RemoveDataLoggingSubscription for {0}! This may happen on a Reboot. Exception:{1}", subscriptionId, ex.Message);
            }
        }

        public string[] GetProtocolInformation()
        {
            CheckConnected();
            return MachineServiceProxy.GetProtocolInformation();
        }

        /// <summary>
        /// Returns true only when maintenance access is granted; any exception turns into false,
        /// while CanLockResource lets exceptions propagate.
        /// </summary>
        public bool LockResource(Guid clientId, RobotResources resource)
        {
            try
            {
                if (controller.AllowMaintenanceAccess(lockAccess: true))
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
            return false; 
        }

        /// <summary>
        /// Unlocking always reports success without calling the controller.
        /// </summary>
        public bool UnlockResource(Guid clientId, RobotResources resource)
        {
            return true;
        }

        public bool CanLockResource(Guid clientId, RobotResources resource)
        {
            return controller.AllowMaintenanceAccess(lockAccess: false);
        }

        /// <summary>
        /// Every caller receives the controller's ClientId, whatever clientId they pass.
        /// </summary>
        public Guid OpenClientSession(Guid clientId, string role, string description)
        {
            CheckConnected();
            return controller.ClientId;
        }

        public void CloseClientSession(Guid clientId)
        {
            CheckConnected();
        }

        public DataVersionType GetDataVersion()
        {
            CheckConnected();
            // The field keeps the last fetched version; each call asks the machine again.
            dataVersion = MachineServiceProxy.GetDataVersion();
            return dataVersion;
        }

        public Message ProcessMessage(Message requestMessage)
        {
            if (disposed) throw new ObjectDisposedException(ToString());
            if (!started) throw new InvalidOperationException("RouterService has not been started yet.");

            CheckConnected();

            // The whole message is buffered in memory and a fresh copy relayed, with int.MaxValue
            // as the buffer limit.
            Message bufferedMessage = requestMessage.CreateBufferedCopy(int.MaxValue).CreateMessage();

            return RelayMessage(bufferedMessage);
        }

        #endregion

        /// <summary>
        /// A To path "/PalPlusSchedulerWebservice" goes to the scheduler proxy, while
        /// "/PalPlusWebservice" or any other path goes to the machine proxy. Every exception,
        /// including a missing proxy, comes back to the client as a fault message and is not
        /// thrown.
        /// </summary>
        private Message RelayMessage(Message requestMessage)
        {
            try
            {
                Message  responseMessage;

                if (requestMessage.Headers.To.AbsolutePath.StartsWith("/PalPlusScheduler"))
                {
                    responseMessage = SchedulerServiceProxy.ProcessMessage(requestMessage);
                }
                else
                {
                    responseMessage = MachineServiceProxy.ProcessMessage(requestMessage);
                }

                if(logger.IsTraceEnabled) logger.Trace("RelayMessage {0}", requestMessage.Headers.Action);

                return responseMessage;
            }
            catch (Exception e)
            {
                return GenerateException("PalOperationFailedException", e.Message);
            }
        }

        /// <summary>
        /// Builds a SOAP 1.2 receiver fault with reason "exceptionType: message", an empty action
        /// and no detail.
        /// </summary>
        private static Message GenerateException(string exceptionType, string message)
        {
            return Message.CreateMessage(
                MessageVersion.Soap12WSAddressing10,
                new FaultCode(Soap12FaultCodes.ReceiverFaultCode.Name,
                                Soap12FaultCodes.ReceiverFaultCode.Namespace),
                string.Format("{0}: {1}", exceptionType, message),
                string.Empty,
                null);
        }

        /// <summary>
        /// The exception raised is always a CommunicationException; TException only supplies the
        /// name at the start of the message text.
        /// </summary>
        private static void ThrowException<TException>(string message) where TException : Exception
        {
            throw new CommunicationException(string.Format("{0}: {1}", typeof(TException).Name, message));
        }

        public void Dispose()
        {
            Dispose(true);
        }

        ~RouterService()
        {
            Dispose(false);
        }

        /// <summary>
        /// When disposing is false (finalizer), Stop is skipped and only the flag is set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Stop();
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Callback function (called by StatusService).
        /// </summary>
        private void ReceiveDataLoggingUpdate(object data)
        {
            // The cast throws InvalidCastException if StatusService passes any other object type.
            DataLoggingPacket packet = (DataLoggingPacket) data;
            if (packet.IsValid)
            {
                lock (lockHandle)
                {
                    StatusTypePacket statusPacket = new StatusTypePacket
                    {
                        name = packet.ParameterName,
                        objectId = packet.ObjectId.ToString(),
                        timestamp = packet.TimeStamp.Ticks,
                        topicId = (int) packet.Topic,
                        Items = new Object[] { packet.Data }
                    };

                    // A packet with the same parameter name and object id is stored under the same
                    // key as earlier ones.
                    dataLoggingPackets.Put(packet.ParameterName + packet.ObjectId, statusPacket);
                }
            }
            else
            {
                // Logs "unknown" as the type when the packet carries no data.
                string type = "unknown";
                if (packet.Data != null)
                {
                    type = packet.Data.GetType().Name;
                }
                logger.Error("Cannot handle DataLoggingUpdate. Invalid  DataPacket data type {0}", type);
            }
        }
    }
}
