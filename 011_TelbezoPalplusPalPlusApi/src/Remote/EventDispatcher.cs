using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using NLog;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Hands the event messages of the server to the consumers registered for their type; a
    /// consumer registered for the empty type receives every message. The receiver that fetches
    /// the messages is started and stopped with the dispatcher. While started, the messages are
    /// handed on in order by a thread of the dispatcher, not by the receiver's: a consumer may
    /// call the server (even stop the dispatcher) while the receiver waits in a callback of the
    /// server.
    /// </summary>
    internal class EventDispatcher : IDisposable
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(EventDispatcher).FullName);

        private readonly Dictionary<string, EventProcessorDelegate> consumers = new Dictionary<string, EventProcessorDelegate>();
        private EventReceiverBase receiver;
        private volatile bool running;
        private BlockingCollection<EventMessageType> pending;

        public string Host { get; private set; }

        public int Port { get; private set; }

        public bool IsRunning
        {
            get { return running; }
        }

        public void SetEndpoint(string host, int port)
        {
            Host = host;
            Port = port;
        }

        /// <summary>
        /// Sets the receiver of the event messages, replacing (and disposing) an earlier one.
        /// </summary>
        public void SetReceivers(EventReceiverBase eventReceiver)
        {
            if (eventReceiver == null)
            {
                throw new ArgumentNullException("eventReceiver");
            }
            if (receiver != null && !ReferenceEquals(receiver, eventReceiver))
            {
                receiver.Dispose();
            }
            receiver = eventReceiver;
            receiver.Dispatcher = this;
        }

        public void RegisterConsumer(string type, EventProcessorDelegate consumer)
        {
            if (consumer == null)
            {
                throw new ArgumentNullException("consumer");
            }
            lock (consumers)
            {
                consumers[type ?? string.Empty] = consumer;
            }
        }

        public void UnregisterConsumer(string type)
        {
            lock (consumers)
            {
                consumers.Remove(type ?? string.Empty);
            }
        }

        public void Start()
        {
            if (running)
            {
                return;
            }
            running = true;
            var messages = new BlockingCollection<EventMessageType>();
            pending = messages;
            new Thread(() => Deliver(messages)) { IsBackground = true, Name = "Event-dispatch-thread" }.Start();
            if (receiver != null)
            {
                receiver.Start();
            }
        }

        public void Stop()
        {
            if (!running)
            {
                return;
            }
            running = false;
            // The messages received so far are still handed on.
            pending.CompleteAdding();
            if (receiver != null)
            {
                receiver.Stop();
            }
        }

        /// <summary>
        /// Hands the message on: queued while the dispatcher is started, at once otherwise.
        /// </summary>
        public void DispatchEvent(EventMessageType message)
        {
            if (message == null)
            {
                return;
            }
            var messages = pending;
            if (messages != null && !messages.IsAddingCompleted)
            {
                try
                {
                    messages.Add(message);
                    return;
                }
                catch (InvalidOperationException)
                {
                    // stopped meanwhile
                }
            }
            Deliver(message);
        }

        private void Deliver(BlockingCollection<EventMessageType> messages)
        {
            foreach (var message in messages.GetConsumingEnumerable())
            {
                Deliver(message);
            }
        }

        /// <summary>
        /// Calls the consumer of the message's type and the consumer of all types with the message
        /// and its event arguments. A failing consumer is logged and does not stop the others.
        /// </summary>
        private void Deliver(EventMessageType message)
        {
            var args = message.Detail != null ? message.Detail.Args : null;
            var targets = new List<EventProcessorDelegate>(2);
            lock (consumers)
            {
                EventProcessorDelegate consumer;
                if (message.type != null && consumers.TryGetValue(message.type, out consumer))
                {
                    targets.Add(consumer);
                }
                if (!string.IsNullOrEmpty(message.type) && consumers.TryGetValue(string.Empty, out consumer))
                {
                    targets.Add(consumer);
                }
            }
            foreach (var target in targets)
            {
                try
                {
                    target(message, args);
                }
                catch (Exception e)
                {
                    logger.ErrorException("Error while dispatching event message " + message.type, e);
                }
            }
        }

        public void Dispose()
        {
            Stop();
            if (receiver != null)
            {
                receiver.Dispose();
                receiver = null;
            }
        }
    }
}
