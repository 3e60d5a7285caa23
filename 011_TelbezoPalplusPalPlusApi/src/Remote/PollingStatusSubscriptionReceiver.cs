/*
 * Delivers data logging updates for subscriptions whose address has the "soap" scheme by polling
 * the web service. StartReceiver starts one background thread and StopReceiver clears the polling
 * flag, both under syncRoot. The thread's Run loop checks the connection, then asks the service
 * for each subscription's update and hands the new packets to its local endpoint. A single proxy
 * is kept across passes and dropped after a communication failure, so the next pass creates a new
 * one. One timestamp watermark shared by all subscriptions decides which packets count as new.
 */
using System;
using System.Linq;
using System.Threading;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.PalPlusApi.PalPlusWebservice;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Receives the data logging packets of "soap" subscriptions: while it has subscriptions it
    /// asks the web service for the latest packets of each subscription and hands the new ones to
    /// the subscription's endpoint.
    /// </summary>
    internal class PollingStatusSubscriptionReceiver : StatusReceiverBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(PollingStatusSubscriptionReceiver).FullName);

        /// <summary>
        /// Wait between two passes, and also between retries while the connection check fails.
        /// </summary>
        private static readonly TimeSpan PollingInterval = TimeSpan.FromMilliseconds(500);

        private readonly IClientProxyFactory<PalPlusMachineWebserviceSoapClient> proxyFactory;
        private readonly object syncRoot = new object();
        private Thread thread;
        /// <summary>
        /// Volatile, so the polling thread sees a write made by StopReceiver on another thread
        /// without taking the lock.
        /// </summary>
        private volatile bool polling;

        public PollingStatusSubscriptionReceiver(IConnectionContext connectionContext, IClientProxyFactory<PalPlusMachineWebserviceSoapClient> proxyFactory)
            : base(connectionContext)
        {
            if (proxyFactory == null)
            {
                throw new ArgumentNullException("proxyFactory");
            }
            this.proxyFactory = proxyFactory;
        }

        public override void Connect()
        {
        }

        public override void Disconnect()
        {
            StopReceiver();
        }

        public override bool Supports(Uri address)
        {
            return address != null && address.Scheme == "soap";
        }

        protected override void StartReceiver()
        {
            lock (syncRoot)
            {
                // A second start while the thread is polling is ignored, so at most one thread is
                // started per running period.
                if (polling)
                {
                    return;
                }
                polling = true;
                // A background thread, so an active poll does not keep the process alive at exit.
                thread = new Thread(Run) { IsBackground = true, Name = "Data-logging-polling" };
                thread.Start();
            }
        }

        protected override void StopReceiver()
        {
            lock (syncRoot)
            {
                // Only the flag is cleared and the thread is not joined: it finishes its current
                // pass and sleep, then leaves the loop and aborts its channel.
                polling = false;
                thread = null;
            }
        }

        private void Run()
        {
            PalPlusMachineWebserviceSoapClient channel = null;
            // One watermark for all subscriptions, kept only in this thread's locals, so a new
            // thread starts again from 0 and receives every packet the service still returns.
            long lastTimestamp = 0;
            try
            {
                while (polling && !Disposed)
                {
                    try
                    {
                        if (!ConnectionContext.Check())
                        {
                            Thread.Sleep(PollingInterval);
                            continue;
                        }
                        if (channel == null)
                        {
                            channel = proxyFactory.CreateProxy();
                        }
                        // The newest timestamp is applied only after all handlers, so every
                        // subscription in a pass is filtered against the same old value. For
                        // example, with lastTimestamp 100, subscription A returns 90 and 120 and B
                        // returns 110: A delivers 120, B delivers 110, and the watermark becomes
                        // 120.
                        long newest = lastTimestamp;
                        foreach (var handler in SubscriptionHandlers)
                        {
                            var endpoint = handler.Subscription.SubscriberEndpoint as LocalDataLoggerEndpoint;
                            // The update is requested even when the endpoint is not a
                            // LocalDataLoggerEndpoint; in that case the reply is discarded.
                            var status = channel.GetDataLoggingUpdate(handler.SubscriptionId);
                            if (endpoint == null || status == null || status.Packet == null)
                            {
                                continue;
                            }
                            foreach (var packet in status.Packet.Where(p => p.timestamp > lastTimestamp))
                            {
                                newest = Math.Max(newest, packet.timestamp);
                                endpoint.NotifyStatusUpdate(ToDataLoggingPacket(packet));
                            }
                        }
                        lastTimestamp = newest;
                    }
                    catch (Exception e)
                    {
                        // Under Mono a refused connection (the instrument is gone) comes as a
                        // SocketException from the channel's creation.
                        var refused = e is System.Net.Sockets.SocketException;
                        // Communication, timeout, disposal and socket failures are treated as
                        // passing: they are logged and the loop goes on. Any other exception
                        // leaves Run after the finally block has aborted the channel.
                        if (!(e is System.ServiceModel.CommunicationException || e is TimeoutException || e is ObjectDisposedException || refused))
                        {
                            throw;
                        }
                        logger.Warn("Data logging polling failed: " + e.Message);
                        // A refusal that happens after polling has been stopped takes the abort
                        // branch instead of reporting a disconnect.
                        if (refused && polling)
                        {
                            // The instrument is gone: its channel is faulted, and the client is
                            // told as the keep-alive observer tells it of a lost instrument.
                            var machine = (RemotePalPlusMachineService)(object)proxyFactory;
                            machine.ChannelState = ChannelState.Faulted;
                            machine.OnNotificationReceived(new NotificationEventArgs(Notification.DisconnectRequested));
                        }
                        else if (channel != null)
                        {
                            // A refused channel is only dropped: aborting it creates it again.
                            channel.Abort();
                        }
                        // The channel is forgotten in every handled case, so the next pass creates
                        // a new proxy.
                        channel = null;
                    }
                    Thread.Sleep(PollingInterval);
                }
            }
            finally
            {
                // A channel still held when the loop ends is aborted, not closed.
                if (channel != null)
                {
                    channel.Abort();
                }
            }
        }

        private static DataLoggingPacket ToDataLoggingPacket(StatusTypePacket packet)
        {
            // Only the first item is kept as the packet's value; a packet without items carries
            // null.
            var value = packet.Items == null || packet.Items.Length == 0 ? null : packet.Items[0];
            // The timestamp is used as DateTime ticks and the topic id is cast directly to
            // SubscriptionTopics. objectId must be GUID text, or new Guid throws, and the
            // exception is handled like any other in Run.
            return new DataLoggingPacket(new Guid(packet.objectId), new DateTime(packet.timestamp), packet.name, (SubscriptionTopics)packet.topicId, value);
        }
    }
}
