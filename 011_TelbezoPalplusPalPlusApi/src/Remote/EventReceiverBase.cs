using System;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Base of the receivers of the server's event messages, which hand each message to the
    /// dispatcher they belong to.
    /// </summary>
    internal abstract class EventReceiverBase : IEventReceiver
    {
        private readonly IConnectionContext connectionContext;
        private volatile bool disposed;

        protected EventReceiverBase(IConnectionContext connectionContext)
        {
            if (connectionContext == null)
            {
                throw new ArgumentNullException("connectionContext");
            }
            this.connectionContext = connectionContext;
        }

        protected IConnectionContext ConnectionContext
        {
            get { return connectionContext; }
        }

        /// <summary>
        /// Gets or sets the dispatcher the messages are handed to; set by the dispatcher.
        /// </summary>
        internal EventDispatcher Dispatcher { get; set; }

        /// <summary>
        /// True while the dispatcher runs and the receiver is not disposed.
        /// </summary>
        protected bool IsRunning
        {
            get
            {
                var dispatcher = Dispatcher;
                return !disposed && dispatcher != null && dispatcher.IsRunning;
            }
        }

        public abstract void Start();

        public abstract void Stop();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            disposed = true;
        }
    }
}
