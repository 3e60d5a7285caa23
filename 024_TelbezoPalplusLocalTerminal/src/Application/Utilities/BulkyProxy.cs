namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;

    /// <summary>
    /// A not so light weight data object with an update interval of max 5s.
    /// </summary>
    public abstract class BulkyProxy
    {
        /// <summary>
        /// Maximum update rate in seconds. Prevents from update flooding.
        /// </summary>
        private const double MAX_UPDATE_RATE = 0.2;

        /// <summary>
        /// Contains timestamp when Reload() was last executed.
        /// </summary>
        private DateTime lastUpdateUtc = DateTime.MinValue;

        /// <summary>
        /// Contains the logger.
        /// </summary>
        protected NLog.Logger logger;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is dirty.
        /// </summary>
        /// <remarks>Call Reload() to get the current values.</remarks>
        public bool IsDirty
        {
            protected get
            {
                // A clock set backwards gives a negative delta, which counts as dirty so the data
                // reloads.
                TimeSpan delta = DateTime.UtcNow - this.lastUpdateUtc;

                // Data older than five seconds is stale, so Reload reads the hardware at most once
                // per five seconds.
                return delta.TotalSeconds < 0 || delta.TotalSeconds > 5;
            }

            set
            {
                // Setting true stores MinValue so the next read sees a large delta and reloads;
                // false stamps the current time.
                this.lastUpdateUtc = value ? DateTime.MinValue : DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Determines whether BulkyProxy is concerned with the specified object identifier.
        /// </summary>
        /// <param name="objectId">The object identifier.</param>
        /// <returns>True, when the object identifier is known to this instance.</returns>
        public virtual bool IsConcerned(Guid objectId)
        {
            return false;
        }

        /// <summary>
        /// Reads data from hardware when IsDirty is set.
        /// </summary>
        public virtual void Reload()
        {
            // Calls within five seconds of the last reload skip hardware access.
            if (this.IsDirty)
            {
                this.ReloadInternal();
                // Marked clean only after ReloadInternal returns, so a throwing reload is retried
                // on the next call.
                this.IsDirty = false;
            }
        }

        /// <summary>
        /// The actual call should override in derived classes to reload the data.
        /// </summary>
        protected abstract void ReloadInternal();
    }
}
