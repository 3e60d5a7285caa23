/*
 * Checks that machine configuration and serialized data survive a write and a read. The first test
 * edits a loaded offline machine, writes it to a temporary file, and reads that file into a fresh
 * offline factory. The second test writes two parameter descriptions as sibling elements under a
 * wrapper and reads them back in order. The last two tests cover PalPlusDataContractSerializer:
 * one round-trips nested collections through a stream, and one expects it to reject a Contract
 * node whose type has no data contract.
 */
using System.IO;
using System.Linq;
using System.Xml;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.PalPlusApi.Offline;
using Xunit;

namespace Telbezo.Palplus.PalPlusApi.Tests
{
    public class OfflineConfigurationTests
    {
        [Fact]
        public void OfflineServiceReadsChangesAndWritesTheConfiguration()
        {
            // The factory is loaded before any service is fetched, and IsLoaded confirms that the
            // offline service sees that load.
            var factory = ShippedMachine.Load(PalPlusMachineServiceFactory.CreateOffline());
            var offline = factory.GetService<IMachineOfflineService>();
            var data = factory.GetService<IMachineDataService>();
            Assert.True(offline.IsLoaded);

            // Single throws unless the configuration holds exactly one object named Wash1; the 8
            // mL set here is the value the reread checks.
            var wash = data.GetMachineObjectByName("Wash1").Single().CreateUpdateObject();
            wash.SetQuantity("Volume", new Quantity(8, "mL"));
            data.SaveMachineObject(wash);
            // Only TimeZone is changed, so the reread expects "GMT+02" next to Culture and
            // UICulture still at en-US.
            factory.GetService<IMachineMaintenanceService>().GetSystemSettings().TimeZone = "GMT+02";

            // GetTempFileName creates an empty file, and the finally block deletes it even when an
            // assertion fails.
            var file = Path.GetTempFileName();
            try
            {
                // Each provider is closed by its using block before the next one opens the same
                // path.
                using (var provider = new FilePalPlusDataProvider(file))
                {
                    offline.WriteConfiguration(provider);
                }

                // This factory never saw the edits above, so every value checked below can only
                // have come from the file.
                var reread = PalPlusMachineServiceFactory.CreateOffline();
                using (var provider = new FilePalPlusDataProvider(file))
                {
                    reread.GetService<IMachineOfflineService>().ReadConfiguration(provider);
                }
                var rereadData = reread.GetService<IMachineDataService>();
                var rereadWash = rereadData.GetMachineObjectByName("Wash1").Single();
                // The value is converted to mL and compared to nine decimal places, so the check
                // does not depend on the unit it was stored in.
                Assert.Equal(8.0, rereadWash.GetQuantity("Volume").ConvertTo("mL").ValueUnit, 9);
                // The path lists the parent before the object, which shows that the hierarchy was
                // rebuilt and not just the object's values.
                Assert.Equal(new[] { "WashStation1", "Wash1" }, rereadData.GetMachineObjectPath(rereadWash.GetReference()));
                Assert.Equal(data.GetActivityDescriptions().Count(), rereadData.GetActivityDescriptions().Count());
                var settings = reread.GetService<IMachineMaintenanceService>().GetSystemSettings();
                Assert.Equal(new[] { "GMT+02", "en-US", "en-US" }, new[] { settings.TimeZone, settings.Culture, settings.UICulture });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ParameterDescriptionKeepsBoundsDefaultUnitAndOptionsThroughXml()
        {
            // An integer parameter with no unit, range 0..2 and default 1, whose options name each
            // of the three allowed values.
            var factory = new ParameterFactory<int> { Name = "Mode", Unit = UnitPool.GetUnit(""), MinValue = 0, MaxValue = 2, DefaultValue = 1 };
            factory.Enumeration = Enumeration<int>.FromPairs(new[]
            {
                new System.Collections.Generic.KeyValuePair<int, string>(0, "Off"),
                new System.Collections.Generic.KeyValuePair<int, string>(1, "On"),
                new System.Collections.Generic.KeyValuePair<int, string>(2, "Auto")
            });
            // The bounds are in mm, so 0.1 is the largest depth the description accepts.
            var length = new ParameterFactory<double> { Name = "Depth", Unit = UnitPool.GetUnit("mm"), MinValue = 0, MaxValue = 0.1, DefaultValue = 0.03 };

            var document = new XmlDocument();
            // The writer from AppendChild adds its nodes to the document when it is disposed, so
            // reading starts only after the using block ends.
            using (var writer = document.CreateNavigator().AppendChild())
            {
                writer.WriteStartElement("Descriptions");
                ParameterDescriptionXmlSerializer.WriteXml(writer, factory.Create());
                ParameterDescriptionXmlSerializer.WriteXml(writer, length.Create());
                writer.WriteEndElement();
            }

            using (var reader = new XmlNodeReader(document.DocumentElement))
            {
                // MoveToContent stops on Descriptions and Read steps onto its first child; the two
                // ReadXml calls then depend on each one leaving the reader on the next
                // description.
                reader.MoveToContent();
                reader.Read();
                var mode = ParameterDescriptionXmlSerializer.ReadXml(reader);
                var depth = ParameterDescriptionXmlSerializer.ReadXml(reader);

                Assert.Equal(1, mode.DefaultValue);
                Assert.Equal(2, mode.MaxValue);
                Assert.Equal("Auto", mode.EnumValues.GetEnumOptionName(2));
                Assert.Equal("mm", depth.Unit.UnitSymbol);
                Assert.Equal(0.1, depth.MaxValue);
                // 0.2 exceeds the MaxValue of 0.1 read back from XML, so the check must throw;
                // ThrowsAny accepts any exception type.
                Assert.ThrowsAny<System.Exception>(() => depth.CheckValueObject(0.2));
            }
        }

        [Fact]
        public void DataContractSerializerKeepsIntegerKeysAndArrayListsThroughXml()
        {
            // Neither value is a plain string map: one has int keys and the other is an untyped
            // ArrayList.
            var values = new System.Collections.Generic.Dictionary<string, object>
            {
                { "Ports", new System.Collections.Generic.Dictionary<int, string> { { 1, "Waste" }, { 2, "Sample" } } },
                { "Volumes", new System.Collections.ArrayList { 10, 20 } }
            };
            var serializer = new Telbezo.Palplus.PalPlusApi.Serialization.PalPlusDataContractSerializer();
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, values);
                // The stream is rewound so that ReadObject starts at the first byte written.
                stream.Position = 0;
                var read = (System.Collections.IDictionary)serializer.ReadObject(stream);

                // The cast fails unless the nested dictionary comes back as Dictionary<int,
                // string>, so this checks the key type as well as the value.
                Assert.Equal("Sample", ((System.Collections.Generic.Dictionary<int, string>)read["Ports"])[2]);
                // The elements are compared as boxed objects, so they must come back as Int32 and
                // not as another numeric type or as strings.
                Assert.Equal(new object[] { 10, 20 }, ((System.Collections.IList)read["Volumes"]).Cast<object>());
            }
        }

        [Fact]
        public void DataContractSerializerRefusesAContractNodeOfATypeWithoutDataContract()
        {
            // StringBuilder has no data contract, and the test expects ReadObject to fail with
            // XmlException instead of building the object.
            var xml = "<PalPlusDataContractSerializer><Contract Type=\"System.Text.StringBuilder\" /></PalPlusDataContractSerializer>";
            var serializer = new Telbezo.Palplus.PalPlusApi.Serialization.PalPlusDataContractSerializer();

            Assert.Throws<XmlException>(() => serializer.ReadObject(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml))));
        }
    }
}
