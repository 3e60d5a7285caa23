using System;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// A data logging subscription accepted by the server: its id, the address the server sends
    /// to and the local subscription whose endpoint receives the packets.
    /// </summary>
    internal class StatusSubscriptionHandler
    {
        public int SubscriptionId { get; set; }

        public Uri Address { get; set; }

        public StatusSubscriptionData Subscription { get; set; }

        public override string ToString()
        {
            return string.Format("[StatusSubscriptionHandler: id={0}, address={1}, {2}]", SubscriptionId, Address, Subscription);
        }
    }
}
