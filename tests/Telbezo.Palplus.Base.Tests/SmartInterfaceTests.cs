/*
 * Checks the smart-interface memory maps that SmartInterfaceMemoryMapProvider returns for a
 * hardware version number. It covers field values written to bytes and read back, the refusal of
 * an unknown version, and the refusal of a plain number for a quantity field. It also checks how
 * many bytes the binary serializer writes for a whole map. Each test reaches a field through the
 * map's indexer, keyed by a SmartInterfaceFields value.
 */
using System;
using System.IO;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.SmartInterface;
using Telbezo.Palplus.Base.Units;
using Xunit;

namespace Telbezo.Palplus.Base.Tests
{
    public class SmartInterfaceTests
    {
        [Fact]
        public void FieldsOfTheSpmeMapAreWrittenAndReadBack()
        {
            var map = new SmartInterfaceMemoryMapProvider().GetSmartInterfaceMemoryMap(2);
            map.Validate();

            var phaseLength = map[SmartInterfaceFields.PhaseLength];
            var bytes = phaseLength.ToBytes(new Quantity(12.5, "mm"));
            // FromBytes takes the byte count as its second argument, so passing the buffer's full
            // length reads back exactly what ToBytes wrote. It returns object, hence the cast
            // before comparing quantities.
            var read = (Quantity)phaseLength.FromBytes(bytes, bytes.Length);
            Assert.True(read == new Quantity(12.5, "mm"));

            var lot = map[SmartInterfaceFields.Lot];
            var lotBytes = lot.ToBytes("LOT-0042");
            Assert.Equal("LOT-0042", lot.FromBytes(lotBytes, lotBytes.Length));

            var firstUsage = map[SmartInterfaceFields.FirstUsageDate];
            var dateBytes = firstUsage.ToBytes(new DateTime(2024, 3, 1));
            Assert.Equal(new DateTime(2024, 3, 1), firstUsage.FromBytes(dateBytes, dateBytes.Length));
        }

        [Fact]
        public void BinaryFieldDefaultIsWrittenAsItsBytes()
        {
            // The field is built directly rather than taken from a provider map, so only its
            // Binary type, its size of 2 and its default decide what ToBytes writes.
            var field = new SmartSpmeMemoryMapFieldHwVersion2 { Type = SmartInterfaceMemoryMapFieldType.Binary, Size = 2, DefaultValue = new byte[] { 0x41, 0x42 } };

            Assert.Equal(new byte[] { 0x41, 0x42 }, field.ToBytes(field.DefaultValue));
        }

        [Fact]
        public void SyringeMapHasItsOwnHardwareVersionAndUnknownVersionsAreRefused()
        {
            var provider = new SmartInterfaceMemoryMapProvider();

            var syringe = provider.GetSmartInterfaceMemoryMap(1);
            Assert.Equal(1, syringe.HwVersion);
            Assert.NotNull(syringe[SmartInterfaceFields.SyringeVolume]);

            // A map is refused for version 255; the test only requires the exception message to
            // contain the word branded.
            var blank = Assert.Throws<PalSmartInterfaceException>(() => provider.GetSmartInterfaceMemoryMap(255));
            Assert.Contains("branded", blank.Message);
        }

        [Fact]
        public void QuantityFieldRefusesPlainNumbers()
        {
            var field = new SmartInterfaceMemoryMapProvider().GetSmartInterfaceMemoryMap(2)[SmartInterfaceFields.PhaseLength];

            Assert.Throws<ArgumentException>(() => field.ToBytes(12.5));
        }

        [Fact]
        public void MapIsSerializedAsFieldRecords()
        {
            var map = new SmartInterfaceMemoryMapProvider().GetSmartInterfaceMemoryMap(2);
            var stream = new MemoryStream(new byte[512]);

            // Serialize returns the number of bytes it wrote. For a map of, say, one string field
            // and three others, the loop below gives 4 + 10 + 3 × 8 = 38.
            int length = SmartInterfaceMemoryMapBinarySerializer.Serialize(map, stream);

            // 4 bytes of checksum mask, then 8 bytes per field and 2 more for string fields.
            int expected = 4;
            foreach (var field in map.Fields)
            {
                expected += field.Type == SmartInterfaceMemoryMapFieldType.String ? 10 : 8;
            }
            Assert.Equal(expected, length);
        }
    }
}
