using System;
using System.IO;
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

            Assert.Equal(40 + "ActualTemperature".Length, length);
            Assert.Equal(id, read.ObjectId);
            Assert.Equal(time, read.TimeStamp);
            Assert.Equal("ActualTemperature", read.ParameterName);
            Assert.Equal(41.5, read.Data);

            buffer[25] ^= 0x01;
            var error = Assert.Throws<InvalidDataException>(() => DataLoggingPacketHelper.ToDataLoggingPacket(buffer));
            Assert.Contains("checksum", error.Message);
        }
    }
}
