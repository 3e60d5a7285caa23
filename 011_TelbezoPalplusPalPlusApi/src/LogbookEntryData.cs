using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Logbook;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Defines a logbook entry in the PAL+ system.
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot(ElementName = "LogbookEntryType", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public class LogbookEntryData : ISerializableLogbookEntry, ILogbookEntry, IXmlSerializable
    {
        #region field definitions

        private Guid _id;
        #endregion

        #region ctor

        /// <summary>
        /// for xml-deserialization
        /// </summary>
        public LogbookEntryData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LogbookEntryData"/> class.
        /// </summary>
        /// <param name="entry">The entry.</param>
        public LogbookEntryData(ILogbookEntry entry)
        {
            Id = entry.Id;
            Message = entry.Message;
            MessageType = entry.MessageType;
            TimeStamp = entry.TimeStamp;
            // The offset is kept as fractional hours, so a +05:30 zone is stored as 5.5.
            UtcOffsetInHours = entry.TimeStampOffset.Offset.TotalHours;
        }
        public LogbookEntryData(Guid id,string message, int messageType, DateTime timeStamp, double utcOffsetInHours)
        {
            Id = id;
            Message = message;
            MessageType = messageType;
            TimeStamp = timeStamp;
            UtcOffsetInHours = utcOffsetInHours;
        }
        #endregion

        #region ISerializableLogbookEntry Members

        /// <summary>
        /// Gets the id of the log entry
        /// </summary>
        /// <value>The id.</value>
        public Guid Id { get; private set; }

        /// <summary>
        /// Gets the log message
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; private set; }

        /// <summary>
        /// Gets the type of the log message
        /// </summary>
        /// <value>The type of the message.</value>
        public int MessageType { get; private set; }

        /// <summary>
        /// Gets the time of when the message was created
        /// </summary>
        /// <value>The time stamp.</value>
        public DateTime TimeStamp { get; private set; }

        /// <summary>
        /// Gets the time of when the message was creation and its zone offset
        /// </summary>
        /// <value>The time of the creation of the message.</value>
        public DateTimeOffset TimeStampOffset
        {
            get
            {
                // Only the ticks of TimeStamp are reused, so its Kind is dropped and the stored
                // offset is attached as given; a wall-clock time of 10:00 with offset 2.0 becomes
                // 10:00 +02:00, i.e. 08:00 UTC. TimeSpan.FromHours rounds to whole milliseconds.
                return new DateTimeOffset(TimeStamp.Ticks, TimeSpan.FromHours(UtcOffsetInHours));
            }
        }

        public double UtcOffsetInHours { get; private set; }

        #endregion
        #region IXmlSerializable

        public XmlSchema GetSchema()
        {
            return null;
        }
        /// <summary>
        /// Registers the shared API schema set and names the schema type this class maps to; the
        /// name must match the type in that schema.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            XmlSerialization.ApplyXmlSchemaSet(schemaSet);
            return new XmlQualifiedName("LogbookEntryType", "http://telbezo.ch/pal3/api/v1/");
        }

        /// <summary>
        /// All five attributes are required and read from the element's attributes only; the reader
        /// is then advanced past the whole element.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            MoveToAttribute(reader, "id");
            Id = reader.ReadContentAsGuid();

            MoveToAttribute(reader, "message");
            Message = reader.ReadContentAsString(); 
            
            MoveToAttribute(reader, "messageType");
            MessageType = reader.ReadContentAsInt();
            
            MoveToAttribute(reader, "timeStamp");
            TimeStamp = reader.ReadContentAsDateTime();
            
            MoveToAttribute(reader, "utcOffsetInHours");
            UtcOffsetInHours = reader.ReadContentAsDouble();

            reader.MoveToElement();
            reader.Skip();
        }

        private void MoveToAttribute(XmlReader reader, string attributeName)
        {
            // Turns a missing attribute into an XmlException naming it, instead of reading content
            // from the wrong node.
            if (!reader.MoveToAttribute(attributeName)) throw new XmlException(string.Format("missing attribute '{0}'", attributeName));
        }

        /// <summary>
        /// Writes attributes only, in the same names ReadXml expects; the enclosing element is
        /// written by the caller.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteStartAttribute("id");
            writer.WriteValue(Id.ToString());
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("message");
            writer.WriteValue(Message);
            writer.WriteEndAttribute();
            
            writer.WriteStartAttribute("messageType");
            writer.WriteValue(MessageType);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("timeStamp");
            writer.WriteValue(TimeStamp);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("utcOffsetInHours");
            writer.WriteValue(UtcOffsetInHours);
            writer.WriteEndAttribute();
        }

        #endregion
    }
}
