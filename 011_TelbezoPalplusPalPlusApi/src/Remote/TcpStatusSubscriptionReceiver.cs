/*
 * Keeps a background thread that connects over TCP to the data logging port of the remote host,
 * reads binary packets one after another and passes each one to ProcessUpdate. StartReceiver and
 * StopReceiver switch the shared receiving flag under syncRoot. Run reads that flag on every turn
 * and, after a connection failure, waits RetryInterval and connects again. StopReceiver ends a
 * blocking read by closing the shared client, and the exception this causes then ends the loop
 * without a warning.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using NLog;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Receives the data logging packets of "tcp" subscriptions: while it has subscriptions it
    /// holds a TCP connection to the data logging port of the instrument and hands every binary
    /// packet read from it to the subscribers of its topic.
    /// </summary>
    internal class TcpStatusSubscriptionReceiver : BinarySubscriptionReceiverBase
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(TcpStatusSubscriptionReceiver).FullName);

        /// <summary>
        /// The port the instrument sends its data logging packets on.
        /// </summary>
        internal const int DataLoggingPort = 8194;

        /// <summary>
        /// Pause before another attempt when the context check fails, no remote host is known, or
        /// the connection breaks.
        /// </summary>
        private static readonly TimeSpan RetryInterval = TimeSpan.FromSeconds(5);

        private readonly object syncRoot = new object();
        private Thread thread;
        private TcpClient client;
        /// <summary>
        /// Volatile because Run reads it outside the lock on every loop turn while another thread
        /// clears it in StopReceiver.
        /// </summary>
        private volatile bool receiving;

        public TcpStatusSubscriptionReceiver(IConnectionContext connectionContext)
            : base(connectionContext)
        {
        }

        /// <summary>
        /// Does nothing: the connection is opened only by the receiver thread once StartReceiver
        /// runs.
        /// </summary>
        public override void Connect()
        {
        }

        public override void Disconnect()
        {
            StopReceiver();
        }

        public override bool Supports(Uri address)
        {
            return address != null && address.Scheme == "tcp";
        }

        protected override void StartReceiver()
        {
            lock (syncRoot)
            {
                // A second start while receiving leaves the running thread alone.
                if (receiving)
                {
                    return;
                }
                receiving = true;
                thread = new Thread(Run) { IsBackground = true, Name = "Data-logging-tcp-receiver" };
                thread.Start();
            }
        }

        protected override void StopReceiver()
        {
            lock (syncRoot)
            {
                receiving = false;
                if (client != null)
                {
                    // Closing the client makes the read blocked in Run fail, which is how that
                    // thread is woken and ended.
                    client.Close();
                    client = null;
                }
                thread = null;
            }
        }

        private void Run()
        {
            while (receiving && !Disposed)
            {
                try
                {
                    if (!ConnectionContext.Check() || string.IsNullOrEmpty(RemoteHost))
                    {
                        Thread.Sleep(RetryInterval);
                        continue;
                    }
                    var tcpClient = new TcpClient(RemoteHost, DataLoggingPort);
                    // StopReceiver may have run while the connection was being opened; the new
                    // client is then closed here rather than published, because StopReceiver could
                    // no longer reach it.
                    lock (syncRoot)
                    {
                        if (!receiving)
                        {
                            tcpClient.Close();
                            return;
                        }
                        client = tcpClient;
                    }
                    using (var stream = tcpClient.GetStream())
                    {
                        while (receiving)
                        {
                            byte[] buffer;
                            var length = DataLoggingPacketHelper.ReadNextDataPacket(stream, out buffer);
                            // ProcessUpdate gets an array of exactly length bytes, whatever the
                            // size of buffer.
                            var packet = new byte[length];
                            Array.Copy(buffer, packet, length);
                            ProcessUpdate(packet);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only connection and packet format failures lead to a retry; any other
                    // exception is rethrown and ends the thread.
                    if (e is SocketException || e is IOException || e is ObjectDisposedException || e is InvalidDataException)
                    {
                        // When receiving is false, the failure came from StopReceiver closing the
                        // client, so it is neither logged nor waited on, and the outer loop exits.
                        if (receiving)
                        {
                            logger.Warn("Data logging connection to {0} lost: {1}", RemoteHost, e.Message);
                            Thread.Sleep(RetryInterval);
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }
    }
}
