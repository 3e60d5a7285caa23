using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Telbezo.Palplus.Integration.Driver.DataTransfer;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.NamedPipe;
using Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer.Tcp;
using Telbezo.Tests.Shared;
using Xunit;

namespace Telbezo.Palplus.Integration.Driver.Tests
{
    /// <summary>
    /// D7: data transfer between two endpoints of the driver, over a named pipe and over TCP on 127.0.0.1.
    /// </summary>
    public class DataTransferTests
    {
        private static string Transfer(IPalPlusDriver driver, IPalDataTransferServerCreator<Stream> server, IPalDataTransferClientCreator<Stream> client)
        {
            var transfer = driver.Services.GetService<IPalPlusDataTransferService>();
            var received = new ManualResetEventSlim();
            string text = null;
            var receiver = transfer.StartServer(server);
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
                transfer.StopClient(sender);
                transfer.StopServer(receiver);
            }
        }

        [Fact]
        public void D7_TransfersDataOverANamedPipe()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var pipe = "DriverTests_" + Guid.NewGuid().ToString("N");
                Assert.Equal("Tray1:5 2 uL", Transfer(driver, new PalNamedPipeServerCreator(pipe), new PalNamedPipeClientCreator(pipe)));
            }
        }

        [Fact]
        public void D7_TransfersDataOverTcp()
        {
            using (var driver = Drivers.CreateSimulation())
            {
                var port = Ports.FreePort();
                Assert.Equal("Tray1:5 2 uL", Transfer(driver, new PalTcpServerCreator(port), new PalTcpClientCreator("127.0.0.1", port)));
            }
        }
    }
}
