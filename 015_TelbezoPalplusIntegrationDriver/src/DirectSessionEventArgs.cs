using System;

using Telbezo.Palplus.Integration.Driver.Direct;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    ///     Event arguments for direct session engine events.
    /// </summary>
    public class DirectSessionEventArgs : EventArgs
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="session">The session this event refers to.</param>
        internal DirectSessionEventArgs(IDirectExecutionSession session)
        {
            // The session is kept as passed and the setter is private, so it cannot change
            // afterwards; the internal constructor means only this assembly creates these
            // arguments.
            Session = session;
        }

        /// <summary>
        ///     Gets the session this event refers to.
        /// </summary>
        public IDirectExecutionSession Session { get; private set; }
    }
}
