/*
 * Carries the running and the next sample of a sequence with the sequence's start and end time,
 * and maps them to XML by hand. WriteXml puts the two times as attributes on the element the
 * caller opened and each present sample as a child element. ReadXml reads the same shape back,
 * hands each sample element to SampleStateInfo.FromXml and skips any other child.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.SchedulerInterface;

namespace Telbezo.Palplus.Scheduler.DtoImplementation
{
    /// <summary>
    /// The sample running now and the one to run next, with the expected end of the sequence.
    /// </summary>
    [XmlRoot(ElementName = "SequenceStatus", Namespace = "http://lab.example/pal3/api/v1/")]
    public class SequenceStatus : ISequenceStatus
    {
        /// <summary>
        /// A new status without samples; each call returns a new instance.
        /// </summary>
        public static SequenceStatus Empty
        {
            // A fresh instance per call, so a caller that fills in the result never changes what
            // another caller got.
            get { return new SequenceStatus(); }
        }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public ISampleStateInfo CurrentSample { get; set; }

        public ISampleStateInfo NextSample { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // RoundtripKind keeps the DateTimeKind: a UTC value goes out and comes back with a
            // trailing Z, a local one with its offset, and an unspecified one with neither.
            StartTime = XmlConvert.ToDateTime(reader.GetAttribute("startTime"), XmlDateTimeSerializationMode.RoundtripKind);
            EndTime = XmlConvert.ToDateTime(reader.GetAttribute("endTime"), XmlDateTimeSerializationMode.RoundtripKind);
            // Puts the reader back on the element rather than an attribute, so IsEmptyElement
            // below describes the element itself.
            reader.MoveToElement();

            if (reader.IsEmptyElement)
            {
                // A self-closing element has no end tag, so one Read moves past it and both
                // samples keep their current values.
                reader.Read();
                return;
            }

            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }

                if (reader.LocalName == "CurrentSample")
                {
                    // The loop advances through FromXml only, so FromXml must leave the reader
                    // past the sample element.
                    CurrentSample = SampleStateInfo.FromXml(reader);
                }
                else if (reader.LocalName == "NextSample")
                {
                    NextSample = SampleStateInfo.FromXml(reader);
                }
                else
                {
                    reader.Skip();
                }
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteAttributeString("startTime", XmlConvert.ToString(StartTime, XmlDateTimeSerializationMode.RoundtripKind));
            writer.WriteAttributeString("endTime", XmlConvert.ToString(EndTime, XmlDateTimeSerializationMode.RoundtripKind));
            WriteSample(writer, "CurrentSample", CurrentSample);
            WriteSample(writer, "NextSample", NextSample);
        }

        private static void WriteSample(XmlWriter writer, string elementName, ISampleStateInfo sample)
        {
            // A null sample writes no element, and ReadXml then leaves that property as it was.
            if (sample != null)
            {
                writer.WriteStartElement(elementName);
                sample.WriteXml(writer);
                writer.WriteEndElement();
            }
        }
    }
}
