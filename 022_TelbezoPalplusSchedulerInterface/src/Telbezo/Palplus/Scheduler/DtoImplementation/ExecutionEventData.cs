/*
 * Holds one sample state change (client id, sample id, new state, invalid reason and timestamp)
 * and converts it to and from XML as five attributes on a single element. An instance is either
 * built through the public constructor or created empty by the internal constructor and then
 * filled by ReadXml. WriteXml and ReadXml use the same attribute names and formats, so a written
 * instance reads back with the same values.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;
#pragma warning disable 1591, 1573, 1574, 1570, 1587

namespace Telbezo.Palplus.Scheduler.DtoImplementation
{
    /// <summary>
    /// XmlSerializer finds the schema provider by this method name, so renaming GenerateSchema
    /// means changing this string as well.
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot("ExecutionEventType", Namespace = "http://lab.example/pal3/api/v1/")]
    public class ExecutionEventData : IXmlSerializable
    {
        public string ClientId { get; private set; }

        public string SampleId { get; private set; }

        public SampleState NewState { get; private set; }

        public string InvalidReason { get; private set; }

        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Stores every value as given, with no checks, so null strings are kept as null.
        /// </summary>
        public ExecutionEventData(string clientId, string sampleId, SampleState newState, string invalidReason, DateTime timestamp)
        {
            ClientId = clientId;
            SampleId = sampleId;
            NewState = newState;
            InvalidReason = invalidReason;
            Timestamp = timestamp;
        }

        /// <summary>
        /// Leaves all properties at their defaults until ReadXml sets them.
        /// </summary>
        internal ExecutionEventData() { }

        /// <summary>
        /// Adds the shared API schema to the set and returns the name of the complex type in it
        /// that describes this element; that name must exist in the schema.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(Base.XmlSerialization.PalPlusApiSchema);

            return new XmlQualifiedName("ExecutionEventType", "http://lab.example/pal3/api/v1/");
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Expects the reader on the element itself, and every attribute is required: a missing one
        /// throws an XmlException that names it.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            if (!reader.MoveToAttribute("clientId"))
            {
                throw new XmlException("missing attribute 'clientId'");
            }
            ClientId = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("sampleId"))
            {
                throw new XmlException("missing attribute 'sampleId'");
            }
            SampleId = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("newState"))
            {
                throw new XmlException("missing attribute 'newState'");
            }
            // Enum.Parse here is case-sensitive, so "Done" parses and "done" throws; WriteXml
            // writes NewState.ToString(), which gives the member name that parses back.
            NewState = (SampleState)Enum.Parse(typeof(SampleState), reader.ReadContentAsString());

            if (!reader.MoveToAttribute("invalidReason"))
            {
                throw new XmlException("missing attribute 'invalidReason'");
            }
            InvalidReason = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("timestamp"))
            {
                throw new XmlException("missing attribute 'timestamp'");
            }
            Timestamp = reader.ReadContentAsDateTime();

            // The reader is still on the last attribute, so Read moves on to the node after this
            // element, which is correct for the empty element that WriteXml produces.
            reader.Read();
        }

        /// <summary>
        /// Writes attributes only and no child content; the caller writes the element's start and
        /// end tags around them.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartAttribute("clientId");
            writer.WriteValue(ClientId);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("sampleId");
            writer.WriteValue(SampleId);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("newState");
            writer.WriteValue(NewState.ToString());
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("invalidReason");
            writer.WriteValue(InvalidReason);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("timestamp");
            writer.WriteValue(Timestamp);
            writer.WriteEndAttribute();
        }
    }
}
