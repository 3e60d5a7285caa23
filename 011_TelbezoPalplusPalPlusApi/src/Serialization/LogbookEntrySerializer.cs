namespace Telbezo.Palplus.PalPlusApi.Serialization
{
    using System;
    using System.Xml;
    using Telbezo.Palplus.Base.Logbook;

    internal static class LogbookEntrySerializer
    {
        /// <summary>
        /// Serializes the actual log entries contained in the LogbookEntryCreatedEventArgs as XML.
        /// </summary>
        /// <param name="args"> The LogbookEntryCreatedEventArgs, containing the log entries to be serialized. </param>
        /// <param name="writer"> The XMLWriter object where the xml is written to. </param>
        public static void SerializeLogbookEntryCreatedEvent(XmlWriter writer, LogbookEntryCreatedEventArgs args)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // Writes an Args element in the API namespace, typed through xsi:type as
            // LogbookEntryCreatedEventArgsType, holding a single Entry child.
            writer.WriteStartElement("Args", "http://vendor.example/pal3/api/v1/");
            writer.WriteStartAttribute("type", "http://www.w3.org/2001/XMLSchema-instance");
            writer.WriteValue("LogbookEntryCreatedEventArgsType");
            writer.WriteEndAttribute();

            // The entry is wrapped in LogbookEntryData so its own WriteXml produces the element
            // content.
            LogbookEntryData entry = new LogbookEntryData(args.Entry);

            writer.WriteStartElement("Entry");
            entry.WriteXml(writer);
            writer.WriteEndElement();

            // Closes Args; the caller owns the writer and any enclosing document.
            writer.WriteEndElement();
        }
    }
}
