/*
 * Converts raw binary status updates into data-logging packets and forwards each packet to the
 * local subscribers whose topic matches. ProcessUpdate decodes and trace-logs the packet, then
 * calls NotifySubscribers, which walks the subscription handlers inherited from the base class.
 * Pal errors raised during decoding or delivery are logged and swallowed. Any other exception is
 * logged as fatal and rethrown to the caller.
 */
using System;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using NLog;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    internal abstract class BinarySubscriptionReceiverBase : StatusReceiverBase
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        protected BinarySubscriptionReceiverBase(IConnectionContext connectionContext) : base(connectionContext) { }

        protected void ProcessUpdate(byte[] statusUpdate)
        {
            try {
                var packet = DataLoggingPacketHelper.ToDataLoggingPacket(statusUpdate);
                if(logger.IsTraceEnabled) {
                    logger.Trace("ProcessUpdate " + packet.Topic + ":" + packet);
                }
               
                this.NotifySubscribers(packet);
            } catch(PalException ex) {
                logger.ErrorException("Error while notifying subscribers.", ex);
            } catch(Exception ex) {
                logger.FatalException("Unhandled exception while notifying subscribers.", ex);
                throw;
            }
        }

        protected void NotifySubscribers(DataLoggingPacket packet)
        {
  
            // ToArray takes a snapshot, so handlers added or removed while packets are being
            // delivered cannot break the enumeration.
            foreach (StatusSubscriptionHandler subHandler in this.SubscriptionHandlers.ToArray())
            {
                LocalDataLoggerEndpoint localEndpoint =  subHandler.Subscription.SubscriberEndpoint as LocalDataLoggerEndpoint;
                // Only subscribers with a LocalDataLoggerEndpoint whose subscription topic equals
                // the packet topic exactly receive the packet. All others are skipped without any
                // log entry.
                if (localEndpoint != null &&
                    subHandler.Subscription.Topic == packet.Topic)
                {
                    localEndpoint.NotifyStatusUpdate(packet);
                }
            }
           
        }
    }
}
