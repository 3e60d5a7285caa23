/*
 * Holds the subscription bookkeeping and start/stop logic shared by status receivers, leaving the
 * transport to the abstract Connect, Disconnect, Supports, StartReceiver and StopReceiver.
 * Handlers are kept in a dictionary keyed by subscription id. The underlying receiver runs only
 * while the instance is running and holds at least one handler. Adding the first handler while
 * running starts it, removing the last one stops it, and Start starts it only if handlers already
 * exist. Stop and Dispose both clear every handler.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    ///   Base class for status receivers.
    /// </summary>
    internal abstract class StatusReceiverBase : IStatusReceiver, IDisposable
    {

        private readonly IConnectionContext connectionContext;
        private volatile bool running;
        private volatile bool disposed;

        /// <summary>
        /// The context is required at construction, and subclasses read it through
        /// ConnectionContext.
        /// </summary>
        protected StatusReceiverBase(IConnectionContext connectionContext)
        {
            if (connectionContext == null)
            {
                throw new ArgumentNullException("connectionContext");
            }
            this.connectionContext = connectionContext;
        }

        public abstract void Connect();
        public abstract void Disconnect();

        /// <summary>
        ///   Check if the receiver supports the specified subscription
        /// </summary>
        /// <param name="address">Uri.</param>
        /// <returns>True, if supported.</returns>
        public abstract bool Supports(Uri address);

        /// <summary>
        /// The dispatcher's RemoteHost setter assigns this value. The setter is protected internal,
        /// so outside this assembly only subclasses can change it.
        /// </summary>
        public string RemoteHost { get; protected internal set; }

        protected abstract void StartReceiver();
        protected abstract void StopReceiver();

        protected IConnectionContext ConnectionContext
        {
            get { return this.connectionContext; }
        }

        /// <summary>
        /// The dispatcher calls this to find which receivers hold an id before asking them to
        /// remove it.
        /// </summary>
        public bool HasSubscription(int subscriptionId)
        {
            return this.subscriptionHandlers.ContainsKey(subscriptionId);
        }

        #region Implementation of IStatusReceiver

        public void Start()
        {
            // This guard makes repeated Start calls do nothing. If there are no handlers yet,
            // StartReceiver waits until the first AddSubscriptionHandler call.
            if (!this.running)
            {
                this.running = true;
                if (this.subscriptionHandlers.Count > 0)
                {
                    this.StartReceiver();
                }
            }
        }

        public void Stop()
        {
            if (this.running)
            {
                this.running = false;
                // Handlers are dropped on Stop, so a later Start begins with none and the receiver
                // stays idle until new subscriptions arrive.
                this.subscriptionHandlers.Clear();
                this.StopReceiver();
            }
        }


        /// <summary>
        /// This is a ConcurrentDictionary exposed through IDictionary. Although it is declared
        /// after the members that use it, field initializers run before the constructor body, so it
        /// exists before any method runs.
        /// </summary>
        private readonly IDictionary<int, StatusSubscriptionHandler> subscriptionHandlers =
            new ConcurrentDictionary<int, StatusSubscriptionHandler>();

        protected internal void AddSubscriptionHandler(StatusSubscriptionHandler statusSubscription)
        {
            this.subscriptionHandlers.Put(statusSubscription.SubscriptionId, statusSubscription);
            // A count of 1 after storing the handler means this is the first one. For example,
            // going from 0 to 1 handler starts the receiver, while going from 1 to 2 does not.
            if (this.running && this.subscriptionHandlers.Count == 1)
            {
                this.StartReceiver();
            }
        }

        protected internal void RemoveSubscriptionHandler(int subscriptionId)
        {
            this.subscriptionHandlers.Remove(subscriptionId);
            // Going from one handler to zero while running stops the receiver. Removing an absent
            // id when the dictionary is already empty also reaches StopReceiver.
            if (this.running && this.subscriptionHandlers.Count == 0)
            {
                this.StopReceiver();
            }
        }

        public IEnumerable<StatusSubscriptionHandler> SubscriptionHandlers
        {
            // Returns a copied array of the handlers rather than the live collection.
            get { return this.subscriptionHandlers.Values.ToArray(); }
        }


        protected bool Disposed
        {
            get { return this.disposed; }
        }
        #endregion


        #region Implementation of IDisposable

        /// <summary>
        ///   Stops the receiver and releases its subscriptions.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary> Releases unmanaged and - optionally - managed resources</summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release 
        ///   only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes this cleanup run only once.
            if (!disposed)
            {
                if (disposing)
                {

                    // Release managed resources.
                    this.Stop();
                    // Stop already clears the handlers when the receiver was running. This also
                    // clears them when it was never started.
                    if (this.subscriptionHandlers != null)
                    {
                        this.subscriptionHandlers.Clear();
                    }
                }

                disposed = true;
            }
        }

        ~StatusReceiverBase()
        {
            // The finalizer passes false, which only sets the disposed flag.
            Dispose(false);
        }

        #endregion
    }
}
