/*
 * Holds an action block's id, type and executing head, and converts them to and from XML
 * attributes. WriteXml writes the three attributes onto an element the caller has already opened.
 * ReadXml, or the static FromXml, reads them back from a reader placed on such an element and then
 * advances past it. Both enums travel as integers and the id in Guid's default hyphenated text.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Data for a action block, not dependent on some environment on the server
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot(ElementName = "ImmutableActionBlockData", Namespace = XmlSerialization.PalPlusApiXmlNamespace)]
    public class ImmutableActionBlockData : IXmlSerializable
    {
        public ImmutableActionBlockData()
        {
        } // needed for serialization
        
        /// <summary>
        /// The properties get values only here or in ReadXml, because every setter is private.
        /// </summary>
        public ImmutableActionBlockData(Guid id, ActionBlockType type, RobotHead executingHead)
        {
            Id = id;
            Type = type;
            ExecutingHead = executingHead;
        }

        public Guid Id { get; private set; }
        
        public ActionBlockType Type { get; private set; }
        
        public RobotHead ExecutingHead { get; private set;}

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader == null) {
                throw new ArgumentNullException("reader");
            }

            if (!reader.MoveToAttribute("id"))
                throw new XmlException("missing attribute 'id'");
            string idString = reader.ReadContentAsString();
            try {
                // new Guid accepts several textual layouts, so forms with braces or without
                // hyphens also parse; a malformed string becomes an XmlException.
                this.Id = new Guid(idString);
            }
            catch( Exception ex ) when ( ex is ArgumentNullException || ex is FormatException || ex is OverflowException )
            {
                throw new XmlException($"id attribute value {idString} is not a valid GUID");
            }
            
            if (!reader.MoveToAttribute("type"))
                throw new XmlException("missing attribute 'type'");
            // Enum.ToObject converts the integer without checking that the enum has a member with
            // that value, so the number is kept as it is; a non-integer attribute makes
            // ReadContentAsInt throw.
            this.Type = (ActionBlockType)Enum.ToObject(typeof(ActionBlockType), reader.ReadContentAsInt());
            
            if (!reader.MoveToAttribute("executingHead"))
                throw new XmlException ("missing attribute 'executingHead'");
            this.ExecutingHead = (RobotHead)Enum.ToObject (typeof (RobotHead), reader.ReadContentAsInt ());

            // The reader sits on an attribute here, and Read moves past the element (which
            // WriteXml writes empty) to the next node; ImmutableSampleData.ReadXml relies on this
            // to step through sibling actionBlock elements, and without it that loop would meet
            // the same element again.
            reader.Read (); // move back to the container's element, so that the containing serializer doesn't skip an element
        }

        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            // The base schema is added only while no schema for its namespace is in the set, so
            // registering several types doesn't add it twice.
            if (schemaSet.Schemas(XmlSerialization.PalPlusApiBaseXmlNamespace).Count == 0) {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema); // needed if we are the first
            }
            return new XmlQualifiedName("ImmutableActionBlockDataDataType", XmlSerialization.PalPlusApiXmlNamespace);
        }

        public static ImmutableActionBlockData FromXml(XmlReader reader)
        {
            var data = new ImmutableActionBlockData();
            data.ReadXml(reader);
            return data;
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null) {
                throw new ArgumentNullException("writer");
            }

            writer.WriteStartAttribute ("id");
            writer.WriteValue (Id.ToString());
            writer.WriteEndAttribute ();

            writer.WriteStartAttribute("type");
            writer.WriteValue((int)Type);
            writer.WriteEndAttribute();
            
            writer.WriteStartAttribute ("executingHead");
            writer.WriteValue ((int)ExecutingHead);
            writer.WriteEndAttribute ();
        }
    }
}
