using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation
{
    /// <summary>
    /// See <see cref="ISampleTimingInformation"/>. Written as an element with the attributes
    /// sampleId and startTime and one ActionBlockRef child (id, referenceId) per action block; the
    /// blocks themselves are written once, in the ActionBlocks of <see cref="TimingInformation"/>.
    /// </summary>
    public class SampleTimingInformation : ISampleTimingInformation, IXmlSerializable
    {
        public static readonly XmlSerializer XmlSerializer = new XmlSerializer(typeof(SampleTimingInformation));

        /// <summary>
        /// Parameterless constructor for serialization.
        /// </summary>
        public SampleTimingInformation()
        {
        }

        public SampleTimingInformation(string sampleId, int startTime, IEnumerable<IActionBlockTimingInformation> actionBlocks)
        {
            SampleId = sampleId;
            StartTime = startTime;
            ActionBlocks = actionBlocks.ToList();
        }

        public IEnumerable<IActionBlockTimingInformation> ActionBlocks { get; private set; }

        public string SampleId { get; private set; }

        public int StartTime { get; private set; }

        /// <summary>
        /// Reads the sample from the element the reader stands on and leaves the reader on its last
        /// node. Its action blocks are <see cref="ActionBlockTimingInformationReference"/>s still
        /// to be resolved.
        /// </summary>
        public static SampleTimingInformation FromXml(XmlReader reader)
        {
            var sampleId = reader.GetAttribute("sampleId");
            var startTime = int.Parse(reader.GetAttribute("startTime"), CultureInfo.InvariantCulture);
            var references = new List<IActionBlockTimingInformation>();
            if (!reader.IsEmptyElement)
            {
                while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        references.Add(new ActionBlockTimingInformationReference(
                            int.Parse(reader.GetAttribute("id"), CultureInfo.InvariantCulture),
                            int.Parse(reader.GetAttribute("referenceId"), CultureInfo.InvariantCulture)));
                    }
                }
            }
            return new SampleTimingInformation(sampleId, startTime, references);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var read = FromXml(reader);
            SampleId = read.SampleId;
            StartTime = read.StartTime;
            ActionBlocks = read.ActionBlocks;
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("sampleId", SampleId);
            writer.WriteAttributeString("startTime", StartTime.ToString(CultureInfo.InvariantCulture));
            foreach (var block in ActionBlocks)
            {
                var reference = block as ActionBlockTimingInformationReference;
                writer.WriteStartElement("ActionBlockRef");
                writer.WriteAttributeString("id", block.Id.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("referenceId", (reference != null ? reference.ReferenceId : block.Id).ToString(CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
        }
    }
}
