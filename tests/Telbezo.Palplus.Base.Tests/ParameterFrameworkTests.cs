/*
 * Tests the parameter framework: bounded quantity parameters with units, machine-object
 * references, and XML serialization of parameters and single values. Write wraps one serialized
 * parameter in a Parameters element. Read positions an XmlReader on that element's child and
 * deserializes it. A quantity parameter read back is only partly restored until
 * CompleteDeserialization gives it its description; the range checks need that description.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using Xunit;

namespace Telbezo.Palplus.Base.Tests
{
    public class ParameterFrameworkTests
    {
        private static IParameterDescription<double> VolumeDescription()
        {
            // The range is 0 to 10 mL, and the default of 1 mL is enabled. HasBounds is what turns
            // the range check on.
            var factory = new ParameterFactory<double>
            {
                Name = "Volume",
                Unit = UnitPool.GetUnit("mL"),
                MinValue = 0,
                MaxValue = 10,
                HasBounds = true,
                DefaultValue = 1,
                HasDefault = true
            };
            return factory.Create();
        }

        private static string Write(IParameter parameter)
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("Parameters");
                new ParameterXmlSerializerApi().WriteXml(writer, parameter);
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        private static IParameter Read(string xml)
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                // ReadToDescendant moves to the wrapper element, and Read steps onto the
                // serialized parameter inside it.
                reader.ReadToDescendant("Parameters");
                reader.Read();
                var parameter = new ParameterXmlSerializerApi().ReadXml(reader);
                // ReadXml must consume exactly one parameter and leave the reader on the wrapper's
                // end tag. Otherwise following parameters would be misread.
                Assert.Equal(XmlNodeType.EndElement, reader.NodeType);
                return parameter;
            }
        }

        [Fact]
        public void ParameterWithRangeAndUnitRoundTripsThroughXmlAndRefusesOutOfRange()
        {
            var description = VolumeDescription();
            // 2500 µL is 2.5 mL, inside the 0–10 mL range, so the parameter is accepted.
            var parameter = description.CreateParameterFromQuantity(new Quantity(2500, "µL"));

            var read = Read(Write(parameter));
            ((IPartialSerialized)read).CompleteDeserialization(description);

            Assert.Equal("Volume", read.Name);
            Assert.True(read.IsQuantity);
            // The operator == compares quantities across units, and the value comes back as 2.5
            // mL.
            Assert.True(read.QuantityValue == new Quantity(2.5, "mL"));
            // 10.5 is above the maximum of 10, and the bound also holds when a parameter is made
            // from a plain number.
            Assert.Throws<PalInvalidResourceException>(() => description.CreateParameter(10.5));
            Assert.Throws<PalInvalidResourceException>(() => read.QuantityValue = new Quantity(11, "mL"));
        }

        [Fact]
        public void MachineObjectReferenceParameterRoundTripsThroughXml()
        {
            var reference = MachineObjectReference.FromObject("TrayDescription", "Tray 1", Guid.NewGuid());
            var description = new ParameterFactory<MachineObjectReference> { Name = "Target", Unit = UnitPool.NoUnit }.Create();

            var read = (Parameter<MachineObjectReference>)Read(Write(description.CreateParameter(reference)));

            Assert.Equal(reference, read.Value);
            Assert.Equal("Tray 1", read.Value.ObjectName);
            // A reference's Address string is enough to rebuild an equal reference.
            Assert.Equal(reference, MachineObjectReference.FromAddress(reference.Address));
        }

        [Fact]
        public void DescriptionReferenceIsNoParameterValue()
        {
            var description = new ParameterFactory<MachineObjectReference> { Name = "Target", Unit = UnitPool.NoUnit }.Create();

            // A reference made from a description names a kind of object, not one object, so it is
            // refused as a parameter value.
            Assert.Throws<PalInvalidResourceException>(
                () => description.CreateParameter(MachineObjectReference.FromDescription("TrayDescription")));
        }

        [Fact]
        public void QuantityValueRoundTripsThroughValueSerializer()
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                // The value is written with its type, so ReadXml needs no type argument and can
                // return the right object.
                ParameterValueXmlSerializer.WriteXml(writer, typeof(Quantity), new Quantity(250, "µL"));
            }
            using (var reader = XmlReader.Create(new StringReader(text.ToString())))
            {
                reader.MoveToContent();
                var value = (Quantity)ParameterValueXmlSerializer.ReadXml(reader);

                // The value keeps its unit: 250 µL comes back in µL and is not converted to mL.
                Assert.Equal("µL", value.Unit.UnitSymbol);
                Assert.Equal(250, value.ValueUnit, 9);
            }
        }
    }
}
