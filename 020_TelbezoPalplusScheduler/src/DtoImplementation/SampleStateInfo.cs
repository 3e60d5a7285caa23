/*
 * Holds one sample's state, timing and execution mode, and converts it to and from XML as
 * attributes on a single element. WriteXml writes only the attributes, so the caller (such as the
 * shared XmlSerializer) writes the surrounding element. ReadXml reads the same attributes back and
 * moves the reader past the whole element. ActionBlocks is never written or read, and a null id
 * comes back as an empty string, so a round trip does not reproduce every field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Scheduler.DtoImplementation
{
    /// <summary>
    /// State and times of one sample of a client.
    /// </summary>
    [XmlRoot(ElementName = "SampleStateInfo", Namespace = "http://lab.example/pal3/api/v1/")]
    public class SampleStateInfo : ISampleStateInfo
    {
        /// <summary>
        /// Built once when the type is first used and shared by all callers, because constructing
        /// an XmlSerializer is costly.
        /// </summary>
        public static readonly XmlSerializer XmlSerializer = new XmlSerializer(typeof(SampleStateInfo));

        public SampleStateInfo()
        {
            // Starts as an empty list, so ActionBlocks is not null after either constructor unless
            // it is set to null later.
            ActionBlocks = new List<IActionBlockTimingInformation>();
        }

        public SampleStateInfo(string clientId, string sampleId, SampleState state)
            : this()
        {
            ClientId = clientId;
            SampleId = sampleId;
            State = state;
        }

        public string ClientId { get; set; }

        public string SampleId { get; set; }

        public SampleState State { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Whole seconds from StartTime to EndTime.
        /// </summary>
        public int Duration
        {
            // Truncates toward zero: a start of 10:00:00 and an end of 10:01:30.9 give 90.9
            // seconds and then 90. It is negative when EndTime is earlier than StartTime, and 0
            // when both still hold their default.
            get { return (int)(EndTime - StartTime).TotalSeconds; }
        }

        public IEnumerable<IActionBlockTimingInformation> ActionBlocks { get; set; }

        public SampleExecutionMode Mode { get; set; }

        /// <summary>
        /// Reads the element the reader stands on and moves past it.
        /// </summary>
        public static SampleStateInfo FromXml(XmlReader reader)
        {
            // Leaves the reader after the element, so a caller can call FromXml again to read the
            // next sibling.
            var info = new SampleStateInfo();
            info.ReadXml(reader);
            return info;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // A missing attribute comes back as null: Enum.Parse then throws for state or mode,
            // and XmlConvert.ToDateTime throws for the two times, so every attribute is required.
            // An unknown enum name also throws, while a numeric string is accepted.
            ClientId = reader.GetAttribute("clientId");
            SampleId = reader.GetAttribute("sampleId");
            State = (SampleState)Enum.Parse(typeof(SampleState), reader.GetAttribute("state"));
            StartTime = XmlConvert.ToDateTime(reader.GetAttribute("startTime"), XmlDateTimeSerializationMode.RoundtripKind);
            EndTime = XmlConvert.ToDateTime(reader.GetAttribute("endTime"), XmlDateTimeSerializationMode.RoundtripKind);
            Mode = (SampleExecutionMode)Enum.Parse(typeof(SampleExecutionMode), reader.GetAttribute("mode"));

            reader.MoveToElement();
            // Skip moves past the whole element, including any child content, which this method
            // ignores.
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            // A null id is written as an empty string and read back as an empty string, not null.
            writer.WriteAttributeString("clientId", ClientId ?? string.Empty);
            writer.WriteAttributeString("sampleId", SampleId ?? string.Empty);
            writer.WriteAttributeString("state", State.ToString());
            // RoundtripKind keeps the DateTimeKind: a UTC time is written with Z, a local time
            // with its offset, and an unspecified time with neither, and ReadXml restores the same
            // kind.
            writer.WriteAttributeString("startTime", XmlConvert.ToString(StartTime, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("endTime", XmlConvert.ToString(EndTime, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("mode", Mode.ToString());
        }
    }
}
