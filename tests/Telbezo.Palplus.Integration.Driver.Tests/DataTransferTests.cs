/*
 * Sends one short UTF-8 text from a client endpoint to a server endpoint of the driver and checks
 * what arrives. Transfer is the shared path: it starts the server through the data transfer
 * service, subscribes to DataReceived, starts the client, sends, waits for the event and always
 * stops both ends. FirstWriteTimesOutStreamClient replaces the transport under
 * PalStreamTransferClient so that a failed write can be forced. The partial-message test uses raw
 * TcpClient connections so it controls exactly which bytes reach the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp;
using Telbezo.Tests.Shared;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// Data transfer between two endpoints of the driver, over a named pipe and over TCP on 127.0.0.1.
    /// </summary>
    public class DataTransferTests
    {
        /// <summary>
        /// Returns the text the server decoded, or fails the test if nothing arrives within 20
        /// seconds. The handler runs on whatever thread raises DataReceived. text is only read
        /// after received.Wait returns true, and the Set/Wait pair on the event orders the write of
        /// text before that read.
        /// </summary>
        private static string Transfer(IPalPlusDriver driver, IPalDataTransferServerCreator<Stream> server, IPalDataTransferClientCreator<Stream> client)
        {
            var transfer = driver.Services.GetService<IPalPlusDataTransferService>();
            var received = new ManualResetEventSlim();
            string text = null;
            var receiver = transfer.StartServer(server);
            // Subscribed before StartClient, so no data from this client can arrive before a
            // handler is attached.
            receiver.DataReceived += (sender, e) =>
            {
                text = new StreamReader(e.Data, Encoding.UTF8).ReadToEnd();
                received.Set();
            };
            var sender = transfer.StartClient(client);
            try
            {
                sender.TransferData(new MemoryStream(Encoding.UTF8.GetBytes("Tray1:5 2 uL")));
                Assert.True(received.Wait(TimeSpan.FromSeconds(20)));
                return text;
            }
            finally
            {
                // Both ends are stopped even when the wait assertion throws.
                transfer.StopClient(sender);
                transfer.StopServer(receiver);
            }
        }

        /// <summary>
        /// Stream client whose first write does not finish within its timeout; the next call finishes it.
        /// </summary>
        private class FirstWriteTimesOutStreamClient : IPalDataTransferStreamClient
        {
            internal readonly MemoryStream Written = new MemoryStream();
            private volatile bool _connected;
            private bool _timedOut;

            public string Name => "FirstWriteTimesOut";

            public bool IsConnected => _connected;

            public void Disconnect()
            {
                _connected = false;
            }

            public bool Connect(int timeout)
            {
                _connected = true;
                return true;
            }

            /// <summary>
            /// Returns false on the first call without writing anything, then appends every later
            /// chunk to Written. If the client counted the failed call as sent, Written would lack
            /// the message. If it wrote the chunk twice, the bytes would repeat. Either way the
            /// assertion in the test below fails.
            /// </summary>
            public bool Write(int timeout, byte[] buffer, int bytesToWrite)
            {
                if (!_timedOut)
                {
                    _timedOut = true;
                    return false;
                }
                Written.Write(buffer, 0, bytesToWrite);
                return true;
            }

            public void Dispose()
            {
            }
        }

        [Fact]
        public void TransfersDataOverANamedPipe()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                // A fresh GUID in "N" form (32 hex digits, no hyphens) keeps the pipe name unique
                // for each run.
                var pipe = "DriverTests_" + Guid.NewGuid().ToString("N");
                Assert.Equal("Tray1:5 2 uL", Transfer(driver, new PalNamedPipeServerCreator(pipe), new PalNamedPipeClientCreator(pipe)));
            }
        }

        [Fact]
        public void ClientWritesAChunkAgainWhoseWriteTimedOut()
        {
            var stream = new FirstWriteTimesOutStreamClient();
            var client = new PalStreamTransferClient(stream);
            var sent = new ManualResetEventSlim();
            client.DataSent += (sender, e) => sent.Set();
            // The data is handed over before StartConnecting, and the assertion shows it still
            // reaches the stream once the connection is made.
            client.TransferData(new MemoryStream(Encoding.UTF8.GetBytes("Tray1:5 2 uL")));
            client.StartConnecting();
            try
            {
                Assert.True(sent.Wait(TimeSpan.FromSeconds(20)));
                // The message is followed by its end byte 255.
                Assert.Equal(Encoding.UTF8.GetBytes("Tray1:5 2 uL").Concat(new byte[] { 0xFF }), stream.Written.ToArray());
            }
            finally
            {
                client.CloseConnection();
            }
        }

        [Fact]
        public void ServerDropsAPartialMessageWhenTheClientConnectsAgain()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                // The server listens on a port reported free, and both raw connections below dial
                // it on 127.0.0.1.
                var port = Ports.FreePort();
                var transfer = driver.Services.GetService<IPalPlusDataTransferService>();
                var received = new ManualResetEventSlim();
                string text = null;
                var receiver = transfer.StartServer(new PalTcpServerCreator(port));
                receiver.DataReceived += (sender, e) =>
                {
                    text = new StreamReader(e.Data, Encoding.UTF8).ReadToEnd();
                    received.Set();
                };
                try
                {
                    // The first connection drops before the end byte of its message.
                    using (var client = new TcpClient("127.0.0.1", port))
                    {
                        var partial = Encoding.UTF8.GetBytes("Tray1:5 2 uL");
                        client.GetStream().Write(partial, 0, partial.Length);
                    }
                    // The second connection sends 'A' followed by the end byte 0xFF. If the server
                    // kept the bytes from the dropped connection, the decoded text would be
                    // "Tray1:5 2 uLA" instead of "A".
                    using (var client = new TcpClient("127.0.0.1", port))
                    {
                        var message = new byte[] { (byte)'A', 0xFF };
                        client.GetStream().Write(message, 0, message.Length);
                        // The wait happens inside the using block, so the connection is still open
                        // while the server reads the message.
                        Assert.True(received.Wait(TimeSpan.FromSeconds(20)));
                    }
                    Assert.Equal("A", text);
                }
                finally
                {
                    transfer.StopServer(receiver);
                }
            }
        }

        [Fact]
        public void TransfersDataOverTcp()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var port = Ports.FreePort();
                // Same Transfer path as the pipe test, with the client dialing the server's port
                // on the loopback address.
                Assert.Equal("Tray1:5 2 uL", Transfer(driver, new PalTcpServerCreator(port), new PalTcpClientCreator("127.0.0.1", port)));
            }
        }
    }
}
