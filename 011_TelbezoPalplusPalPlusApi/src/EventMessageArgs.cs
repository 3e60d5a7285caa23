using System;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// EventMessage EventArgs
    /// </summary>
    public class EventMessageArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventMessageArgs" /> class.
        /// </summary>
        /// <param name="message">The message of the event.</param>
        public EventMessageArgs(EventMessage message)
        {
            // The message is stored as given; null is not rejected.
            EventMessage = message;
        }

        /// <summary>
        /// Event Message
        /// </summary>
        public EventMessage EventMessage { get; private set; }
    }
}
