#region

using System;


#endregion

namespace Telbezo.Palplus.Base.Session
{
    /// <summary>
    /// EvenArgs of changed SessionState
    /// </summary>
    public class ClientSessionEventArgs : EventArgs
    {
        private readonly ClientSessionState state;
        private readonly IClient client;


        /// <summary>
        /// Only the client is checked for null; the state is stored as passed. Both values are
        /// fixed once the event args are built.
        /// </summary>
        public ClientSessionEventArgs(IClient client, ClientSessionState state)
        {
            if (client == null)
            {
                throw new ArgumentNullException("client");
            }
            this.client = client;
            this.state = state;
        }

        /// <summary>
        /// Gets the Client.
        /// </summary>
        public IClient Client { get { return client; } }

        /// <summary>
        /// Gets the state.
        /// </summary>
        public ClientSessionState State { get { return state; } }
    }
}
