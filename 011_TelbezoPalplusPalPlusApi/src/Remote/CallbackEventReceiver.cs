/*
 * Receives server event notifications through a duplex callback session and pulls the actual event
 * messages over a separate proxy channel, handing them to the dispatcher in the order the server
 * returns them. Start builds the eventing endpoint from the dispatcher's host and port, opens the
 * pull channel, subscribes a session client bound to the callback instance context, and records
 * the server's current message id. When the server calls back with a newer id, UpdateMessages
 * fetches messages from currentId onward and dispatches each one. A faulted session channel is
 * aborted and rebuilt, after which missed messages are fetched again. The fields currentId and
 * faultRetries are shared by the callback, recovery and start paths.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Routing;
using NLog;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    internal class CallbackEventReceiver : EventReceiverBase
    {
        private static readonly Logger logger =
            LogManager.GetLogger("Telbezo.Palplus.PalPlusApi.Remote.CallbackEventReceiver");
        private readonly EventingCallback callback;
        private readonly InstanceContext instanceContext;
        private EventingServiceClient eventingServiceClient;
        private PalPlusMachineWebserviceSoapClient eventChannel;
        private readonly Binding eventingBinding;
        private EndpointAddress eventingEndpoint;
        /// <summary>
        /// -1 means no id is known yet. Start sets it from GetEventMessageId, and each dispatched
        /// message advances it. It is the argument to GetEventMessages and the threshold below
        /// which callback ids are ignored.
        /// </summary>
        private long currentId = -1;
        private readonly IClientProxyFactory<PalPlusMachineWebserviceSoapClient> proxyFactory;
        private readonly ITransportFactory transportFactory;
        /// <summary>
        /// Counts recovery attempts in HandleChannelFaulted. OpenSession resets it to 0 after
        /// Subscribe returns, and CloseSession also resets it.
        /// </summary>
        private int faultRetries;

        public CallbackEventReceiver(IConnectionContext connectionContext, IClientProxyFactory<PalPlusMachineWebserviceSoapClient> proxyFactory, ITransportFactory transportFactory)
            : base(connectionContext)
        {
            if (proxyFactory == null)
            {
                throw new ArgumentNullException("proxyFactory");
            }

            this.proxyFactory = proxyFactory;
            this.transportFactory = transportFactory;
            // create the callback object and the per-call instance context
            this.callback = new EventingCallback(this); // callback object

            // Wrapping the callback in an InstanceContext lets every EventingServiceClient created
            // in OpenSession route server calls to EventingCallback.
            this.instanceContext = new InstanceContext(this.callback);
            // The binding is created once here and reused for every session that is reopened after
            // a fault.
            this.eventingBinding = transportFactory.CreateBinding();
        }

        /// <summary>
        /// Registers the event call back service client. 
        /// You must already get the "transaction-id" and have successfully registered the Routing-Service endpoint!
        /// The transaction id is given by the service's operation context and retrieved as the service provides it.
        /// </summary>
        private void OpenSession()
        {
            logger.Trace("OpenSession  faultRetries=" + faultRetries);
            // initialize the event client
            this.eventingServiceClient = new EventingServiceClient(this.instanceContext, this.eventingBinding, this.eventingEndpoint);
            // The Faulted handler is attached before Subscribe, so a channel that faults during or
            // after subscription still triggers recovery.
            this.eventingServiceClient.InnerChannel.Faulted += this.HandleChannelFaulted;
            this.eventingServiceClient.Subscribe();
            // This is reached only when Subscribe did not throw.
            this.faultRetries = 0;
        }

        private void CloseSession()
        {
            logger.Trace("CloseSession  faultRetries=" + faultRetries);
            this.faultRetries = 0;
            // Unsubscribe and Close run only on a client that is still usable, because Close on a
            // faulted channel throws in WCF. A faulted or closing client is left for Abort in
            // HandleChannelFaulted.
            if (this.eventingServiceClient != null && this.eventingServiceClient.State != CommunicationState.Closed &&
                this.eventingServiceClient.State != CommunicationState.Faulted &&
                this.eventingServiceClient.State != CommunicationState.Closing)
            {
                this.eventingServiceClient.Unsubscribe();
                this.eventingServiceClient.Close();
            }
        }

        private void OpenChannel()
        {
            this.eventChannel = this.proxyFactory.CreateProxy();
            // TimeSpan(0,0,0,10) is a 10-second operation timeout for the pull calls.
            this.eventChannel.InnerChannel.OperationTimeout = new TimeSpan(0, 0, 0, 10);
        }
        #region IEventProvider Members

        public override void Start()
        {
            try
            {
                
                this.eventingEndpoint = new EndpointAddress(transportFactory.GetEndpointUri(Dispatcher.Host, Dispatcher.Port, "EventingService"));
                this.OpenChannel();
                this.OpenSession();
                // The id is read after subscribing, and the channel must already be open. Later
                // callbacks then pull only messages with newer ids.
                currentId = this.eventChannel.GetEventMessageId();
            }
            catch (FaultException ex)
            {
                logger.ErrorException("Error while stopping event dispatcher.", ex);
            }
            catch (CommunicationException ex)
            {
                logger.ErrorException("Error while stopping event dispatcher.", ex);
            }
            catch (TimeoutException ex)
            {
                logger.ErrorException("Error while stopping event dispatcher.", ex);
            }
        }

        public override void Stop()
        {
            try
            {
                // The callback session is closed before the pull channel. Only Pal, communication
                // and timeout errors are caught here; Dispose catches everything else.
                this.CloseSession();
                if (this.eventChannel != null)
                {
                    this.eventChannel.Close();

                }
            }
            catch (PalException ex)
            {
                logger.ErrorException("Error while stopping event dispatcher.", ex);
            }
            catch (CommunicationException ex)
            {
                logger.ErrorException("Error while stopping event dispatcher.", ex);
            }
            catch (TimeoutException ex)
            {
                logger.ErrorException("Error while stopping event dispatcher.", ex);
            }
        }

        /// <summary>
        /// Handles Faulted events from the eventing client's inner channel.
        /// </summary>
        private void HandleChannelFaulted(object sender, EventArgs args)
        {
            try {
                var commObject = sender as ICommunicationObject;
                if (commObject != null)
                {
                    logger.Trace("HandleChannelFaulted faultRetries:{0} eventChannel state:{1} obj={2}", this.faultRetries, this.eventChannel.State, commObject.ToString());
                    // The faulted object is aborted because a faulted WCF channel cannot be
                    // closed.
                    commObject.Abort();

                    // The pull channel is reopened, a new session is subscribed, and
                    // UpdateMessages then fetches messages from currentId so that events missed
                    // while faulted are delivered. Recovery runs only while faultRetries is below
                    // 3.
                    if (faultRetries < 3) {
                        faultRetries ++;
                        this.OpenChannel();
                        this.OpenSession();
                        this.UpdateMessages();
                    }
                }
            } catch (FaultException ex) {
                logger.ErrorException("Error while recovering from faulted channel.", ex);
            } catch (CommunicationException ex) {
                logger.ErrorException("Error while recovering from faulted channel.", ex);
            } catch (TimeoutException ex) {
                logger.ErrorException("Error while recovering from faulted channel.", ex);
            }
        }

        #endregion

        private void UpdateMessages(long newId) {
            // Ignores callbacks whose id is not newer. For example, with currentId 10 a callback
            // with id 10 is dropped, and id 12 triggers a fetch starting from 10.
            if(currentId >= newId) {
                return;                
            }
            this.UpdateMessages();            
        }

        private void UpdateMessages() {
            Exception storedException = null;
            // The dispatcher is read once into a local. Without a dispatcher nothing is fetched
            // and currentId stays unchanged.
            var dispatcher = this.Dispatcher;
            if(dispatcher == null) {
                return;
            }
            try {
                // update messages
                var messages = this.eventChannel.GetEventMessages(currentId);
                if(messages != null) {                    
                    foreach (var msg in messages)
                    {
                        if (msg != null)
                        {                                 
                            // currentId advances to each non-null message's id before that message
                            // is dispatched. Null entries are skipped and do not move it.
                            currentId = msg.id;    
                            logger.Trace("Processing event message with id {0}", msg.id);
                            dispatcher.DispatchEvent(msg);
                        }
                    }
                }
            } catch(PalException exception) {
                storedException = exception;
            } catch(TimeoutException exception) {
                storedException = exception;
            } catch(CommunicationException exception) {
                storedException = exception;
            } catch (ObjectDisposedException exception)
            {
                storedException = exception;
            } catch(Exception ex) {
                logger.ErrorException("Unexpected error while retrieving event messages.", ex);
                throw;
            }

            if(storedException != null) {
                logger.ErrorException("Error while retrieving event messages.", storedException);
            }
        }


        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first, then Stop runs. Any exception from Stop is only
            // logged at debug level, so Dispose does not throw from here.
            base.Dispose(disposing);

            try
            {
                this.Stop();
            }
            catch (Exception ex)
            {               
                logger.Debug("Disposing Stop :" + ex.Message);
            }
        }


        /// <summary>
        /// This is the object the server invokes through the duplex session. It holds a
        /// back-reference to the receiver.
        /// </summary>
        private class EventingCallback : IEventingCallback
        {
            private readonly CallbackEventReceiver dispatcher;

            public EventingCallback(CallbackEventReceiver dispatcher)
            {
                this.dispatcher = dispatcher;
            }

            #region IEventingCallback Members

            public void OnEventAvailable(long id)
            {
                // Forwards the id to the overload that filters out ids that are not newer than
                // currentId.
                this.dispatcher.UpdateMessages(id);
            }

            #endregion
        }
    }
}
