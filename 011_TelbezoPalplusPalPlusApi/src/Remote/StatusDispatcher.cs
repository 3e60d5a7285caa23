/*
 * Forwards lifecycle calls to a list of status receivers and routes each subscription to the first
 * receiver whose Supports accepts its address. Start, Stop, Connect and Disconnect pass through to
 * every receiver in the order they were registered. Setting RemoteHost copies the host into each
 * receiver. Subscriptions with a negative id are ignored when adding and when removing. Disposal
 * stops the receivers, disposes them and empties the list, so receivers added here are disposed
 * along with the dispatcher.
 */
using System;
using System.Collections.Generic;

using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    ///   Distributes status subscriptions to the registered receivers.
    /// </summary>
    internal class StatusDispatcher : IDisposable
    {
        /// <summary>
        /// This list is also the lock object for the Receivers getter, the RemoteHost setter,
        /// subscription routing and disposal. The order of registration decides which receiver wins
        /// when more than one supports the same address.
        /// </summary>
        private readonly List<StatusReceiverBase> receivers = new List<StatusReceiverBase>();
        private string host;
        /// <summary>
        /// Dispose sets this flag, so a second call does nothing.
        /// </summary>
        private bool disposed;

        public StatusDispatcher()
        {
        }

        public void Start()
        {
            foreach (StatusReceiverBase receiver in this.receivers)
            {
                receiver.Start();
            }
        }

        public void Stop()
        {
            foreach (StatusReceiverBase receiver in this.receivers)
            {
                receiver.Stop();
            }
        }

        public void Connect()
        {
            foreach (StatusReceiverBase receiver in this.receivers)
            {
                receiver.Connect();
            }
        }

        public void Disconnect()
        {
            foreach (StatusReceiverBase receiver in this.receivers)
            {
                receiver.Disconnect();
            }
        }

        public void AddReceiver(StatusReceiverBase receiver)
        {
            this.receivers.Add(receiver);
        }

        public void RemoveReceiver(StatusReceiverBase receiver)
        {
            this.receivers.Remove(receiver);
        }

        /// <summary>
        /// Returns an array snapshot taken under the lock, so callers can enumerate it while
        /// receivers are added or removed.
        /// </summary>
        public IEnumerable<StatusReceiverBase> Receivers
        {
            get
            {
                lock (this.receivers)
                {
                    return this.receivers.ToArray();
                }
            }
        }

        public string RemoteHost
        {
            get { return this.host; }
            set
            {
                // The host is stored even when there are no receivers. Receivers added later do
                // not get it from this setter, because AddReceiver does not copy it.
                this.host = value;
                lock (this.receivers)
                {
                    foreach (StatusReceiverBase receiver in this.receivers)
                    {
                        receiver.RemoteHost = value;
                    }
                }
            }
        }

        public void AddSubscriptionHandler(int subscriptionId, Uri address, StatusSubscriptionData subscription)
        {
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }
            if (subscription == null)
            {
                throw new ArgumentNullException("subscription");
            }
            // Negative ids are dropped only after the null checks, so a null argument still throws
            // even when the id is negative.
            if (subscriptionId < 0)
            {
                return;
            }
            lock (this.receivers)
            {
                foreach (StatusReceiverBase receiver in this.receivers)
                {
                    // Only the first matching receiver gets the handler. For example, if receivers
                    // A and B both support the address, A receives it and B is never asked.
                    if (receiver.Supports(address))
                    {
                        StatusSubscriptionHandler handler = new StatusSubscriptionHandler();
                        handler.Address = address;
                        handler.Subscription = subscription;
                        handler.SubscriptionId = subscriptionId;
                        receiver.AddSubscriptionHandler(handler);
                        return;
                    }
                }
                // This is reached only when no receiver supports the address, including when the
                // list is empty, in which case the message shows count=0.
                throw new PalInvalidResourceException(string.Concat(new object[]
                    {
                        "The specified subscription type is not supported: ", address, " count=", this.receivers.Count
                    }));
            }
        }

        public void RemoveSubscriptionHandler(int subscriptionId)
        {
            if (subscriptionId < 0)
            {
                return;
            }
            lock (this.receivers)
            {
                // Unlike adding, removal asks every receiver that holds the id to remove it, not
                // just the first.
                foreach (StatusReceiverBase receiver in this.receivers)
                {
                    if (receiver.HasSubscription(subscriptionId))
                    {
                        receiver.RemoveSubscriptionHandler(subscriptionId);
                    }
                }
            }
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Stop runs first so that each running receiver clears its handlers. The
                    // receivers are then disposed and the list is cleared, leaving the dispatcher
                    // empty.
                    this.Stop();
                    lock (this.receivers)
                    {
                        foreach (StatusReceiverBase receiver in this.receivers)
                        {
                            receiver.Dispose();
                        }
                        this.receivers.Clear();
                    }
                }
                this.disposed = true;
            }
        }

        ~StatusDispatcher()
        {
            // The finalizer passes false, which only marks the instance as disposed and leaves the
            // receivers untouched.
            Dispose(false);
        }

        #endregion
    }
}
