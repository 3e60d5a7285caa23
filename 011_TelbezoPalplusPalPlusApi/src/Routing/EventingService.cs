/*
 * Keeps a ring buffer of the last 1000 event messages and tells subscribed WCF clients through
 * their callback channels when a new event id arrives. OnEventAvailable stores the message before
 * notifying, so a client reacting to the id can fetch it with GetEventMessages. Clients register
 * with Subscribe and Unsubscribe, keyed by their session id. The subscription dictionary and the
 * buffer each have their own lock. Start must run before any client can reach the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.PalPlusApi.Routing
{
    /// <summary>
    /// The host is given this instance itself, which WCF only allows in Single instance mode;
    /// Reentrant lets the service take calls while it is calling out to clients.
    /// </summary>
    [ServiceBehavior(Namespace = "http://vendor.example/pal3/api/v1/",
                     InstanceContextMode = InstanceContextMode.Single,
                     ConcurrencyMode = ConcurrencyMode.Reentrant,
                     UseSynchronizationContext = false)]
    public class EventingService : IEventingService, IDisposable
    {
        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger("Telbezo.Palplus.PalPlusApi.EventingService");

        private readonly ITransportFactory transportFactory;
        /// <summary>
        /// Holds one callback channel per session id; every access takes a lock on this dictionary.
        /// </summary>
        private readonly Dictionary<string, IEventingCallback> subscriptions = new Dictionary<string, IEventingCallback>();
        /// <summary>
        /// Ring buffer: a message with id n sits in slot n % 1000, so id 1234 goes to slot 234 and
        /// overwrites id 234.
        /// </summary>
        private readonly EventMessageType[] messages = new EventMessageType[1000];

        private ServiceHost serviceHost;
        private bool running;
        private bool disposed;
        /// <summary>
        /// Id of the newest stored message; -1 means nothing has been queued yet.
        /// </summary>
        private long currentIndex = -1;

        public EventingService(ITransportFactory transportFactory)
        {
            if (transportFactory == null)
                throw new ArgumentNullException("transportFactory");

            this.transportFactory = transportFactory;
        }

        /// <summary>
        /// Does nothing while already running; after Stop, a new call builds a new host.
        /// </summary>
        public void Start(IPEndPoint listeningEndpoint)
        {
            if (!running)
            {
                running = true;

                var binding = transportFactory.CreateBinding();
                // The base address comes from the transport factory with an empty path, and the
                // endpoint below adds "/EventingService" to it.
                serviceHost = new ServiceHost(this, transportFactory.GetEndpointUri(listeningEndpoint.Address.ToString(), listeningEndpoint.Port, string.Empty));
                serviceHost.AddServiceEndpoint(typeof(IEventingService), binding, "/EventingService");

                // Adds a metadata behavior with its default settings only when the host does not
                // already have one.
                var metadataBehavior = serviceHost.Description.Behaviors.Find<ServiceMetadataBehavior>();
                if (metadataBehavior == null)
                {
                    metadataBehavior = new ServiceMetadataBehavior();
                    serviceHost.Description.Behaviors.Add(metadataBehavior);
                }

                serviceHost.Open();
            }
        }

        public void Stop()
        {
            if (running)
            {
                running = false;
                // A faulted host is not closed, because Close on a faulted communication object
                // throws.
                if (serviceHost.State != CommunicationState.Faulted)
                {
                    serviceHost.Close();
                }
            }
        }

        /// <summary>
        /// Events are passed to clients one at a time, in the order of the snapshot; only the id is
        /// sent, and clients fetch the full message later.
        /// </summary>
        public void OnEventAvailable(EventMessageType eventMessage)
        {
            QueueEventMessage(eventMessage);

            // Workaround: Need to clone the dictionary since it
            // might be modified by TerminateSubscription().
            KeyValuePair<string, IEventingCallback>[] snapshot;
            lock (subscriptions)
            {
                snapshot = subscriptions.ToArray();
            }
            foreach (var subscription in snapshot)
            {
                try
                {
                    subscription.Value.OnEventAvailable(eventMessage.id);
                }
                catch (CommunicationObjectAbortedException)
                {
                    logger.Trace("Removing aborted subscription.");
                    // Aborted and faulted channels are dropped, but other communication or Pal
                    // errors only log and keep the subscription for the next event; any other
                    // exception type propagates and the remaining subscribers are not notified.
                    TerminateSubscription(subscription.Key);
                }
                catch (CommunicationObjectFaultedException)
                {
                    logger.Error("Removing faulted subscription.");
                    TerminateSubscription(subscription.Key);
                }
                catch (CommunicationException e)
                {
                    logger.ErrorException("Error while transporting message to client.", e);
                }
                catch (PalException e)
                {
                    logger.ErrorException("Error while transporting message to client.", e);
                }
            }
        }

        private void TerminateSubscription(string subscriptionId)
        {
            lock (subscriptions)
            {
                subscriptions.Remove(subscriptionId);
            }
        }

        /// <summary>
        /// Every call replaces currentIndex with the id it gets, so currentIndex follows the last
        /// id stored and not the highest one.
        /// </summary>
        private void QueueEventMessage(EventMessageType message)
        {
            lock (messages)
            {
                currentIndex = message.id;
                messages[message.id % messages.Length] = message;
            }
        }

        /// <summary>
        /// Reading the 64-bit index under the lock avoids torn reads on 32-bit platforms.
        /// </summary>
        public long GetEventMessageId()
        {
            lock (messages)
            {
                return currentIndex;
            }
        }

        internal GetEventMessagesResponse GetEventMessages(GetEventMessagesRequest request)
        {
            return new GetEventMessagesResponse(ReceiveMessages(request.currentId));
        }

        /// <summary>
        /// Returns the messages after lastReceivedId up to currentIndex, oldest first, limited to
        /// what the buffer still holds.
        /// </summary>
        private EventMessageType[] ReceiveMessages(long lastReceivedId)
        {
            lock (messages)
            {
                // With currentIndex 1500 this gives 500; a client asking from id 100 is moved to
                // 500 and receives ids 501 to 1500, which is 1000 messages.
                var oldestAvailableId = Math.Max(currentIndex - messages.Length, -1L);
                if (lastReceivedId < oldestAvailableId)
                {
                    lastReceivedId = oldestAvailableId;
                }
                // Zero or negative when the client is already current (for example lastReceivedId
                // 1500), which yields an empty array.
                var count = currentIndex - lastReceivedId;
                if (count > 0)
                {
                    var receivedMessages = new EventMessageType[count];
                    for (var i = lastReceivedId + 1; i <= currentIndex; i++)
                    {
                        receivedMessages[i - lastReceivedId - 1] = messages[i%messages.Length];
                    }
                    return receivedMessages;
                }
                return new EventMessageType[0];
            }
        }

        /// <summary>
        /// Needs a binding with sessions and a duplex callback contract; if either the session id
        /// or the callback is null, nothing is registered.
        /// </summary>
        public void Subscribe()
        {
            var context = OperationContext.Current;
            var sessionId = context.SessionId;
            var callback = context.GetCallbackChannel<IEventingCallback>();

            if (sessionId != null && callback != null)
            {
                lock (subscriptions)
                {
                    subscriptions.Put(context.SessionId, callback);
                }
            }
        }

        public void Unsubscribe()
        {
            var context = OperationContext.Current;
            lock (subscriptions)
            {
                subscriptions.Remove(context.SessionId);
            }
        }

        /// <summary>
        /// The finalizer passes false, so Stop and the host are only handled on an explicit
        /// Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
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

        ~EventingService()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
