/*
 * Tests the binary data-logging packet: its round trip, the checksum's detection of corruption,
 * and reading from a stream when a packet arrives in pieces. ToBinary fills the buffer and returns
 * the packet length. ToDataLoggingPacket decodes and checks a buffer. ReadNextDataPacket reads one
 * whole packet from a stream and returns its length.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Telbezo.Palplus.Base.Tests
{
    public class DataLoggingTests
    {
        [Fact]
        public void PacketRoundTripsAndCorruptionIsDetectedByTheChecksum()
        {
            var id = Guid.NewGuid();
            var time = new DateTime(2024, 5, 6, 7, 8, 9);
            var packet = new DataLoggingPacket(id, time, "ActualTemperature", SubscriptionTopics.Temperatures, 41.5);

            byte[] buffer;
            int length = DataLoggingPacketHelper.ToBinary(packet, out buffer);
            var read = DataLoggingPacketHelper.ToDataLoggingPacket(buffer);

            // The packet length grows with the parameter name: with 17 characters in
            // "ActualTemperature" it is 40 + 17 = 57 bytes.
            Assert.Equal(40 + "ActualTemperature".Length, length);
            Assert.Equal(id, read.ObjectId);
            Assert.Equal(time, read.TimeStamp);
            Assert.Equal("ActualTemperature", read.ParameterName);
            Assert.Equal(41.5, read.Data);

            // Flipping one bit of byte 25 leaves the length intact, so decoding gets as far as the
            // checksum comparison and fails there.
            buffer[25] ^= 0x01;
            var error = Assert.Throws<InvalidDataException>(() => DataLoggingPacketHelper.ToDataLoggingPacket(buffer));
            Assert.Contains("checksum", error.Message);
        }

        [Fact]
        public void PacketWhoseHeaderArrivesInTwoPartsIsRead()
        {
            var packet = new DataLoggingPacket(Guid.NewGuid(), new DateTime(2024, 5, 6, 7, 8, 9), "ActualTemperature", SubscriptionTopics.Temperatures, 41.5);
            byte[] sent;
            int length = DataLoggingPacketHelper.ToBinary(packet, out sent);

            // Port 0 lets the system choose a free loopback port, which is read back from
            // LocalEndpoint for the client.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                    using (var server = listener.AcceptTcpClient())
                    {
                        var serverStream = server.GetStream();
                        var writer = Task.Run(() =>
                        {
                            // Only the first two bytes are sent and flushed. The 300 ms pause
                            // makes the reader see a partial header, so ReadNextDataPacket must
                            // keep reading until the header and the rest of the packet have
                            // arrived.
                            serverStream.Write(sent, 0, 2);
                            serverStream.Flush();
                            Thread.Sleep(300);
                            serverStream.Write(sent, 2, length - 2);
                        });

                        byte[] buffer;
                        int read = DataLoggingPacketHelper.ReadNextDataPacket(client.GetStream(), out buffer);
                        // Waiting on the writer before the assertions surfaces any exception
                        // thrown while sending.
                        writer.Wait();

                        Assert.Equal(length, read);
                        Assert.Equal("ActualTemperature", DataLoggingPacketHelper.ToDataLoggingPacket(buffer).ParameterName);
                    }
                }
            }
            finally
            {
                // The listener is stopped even when an assertion fails, so the port is released.
                listener.Stop();
            }
        }
    }
}
