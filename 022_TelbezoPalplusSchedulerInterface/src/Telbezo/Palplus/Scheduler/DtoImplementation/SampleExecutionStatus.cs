/*
 * Holds a snapshot of execution: whether it is running, when it started, the ids of jittering
 * action blocks and the state info of each sample, and serializes it to XML. The two scalar values
 * are attributes. The lists are child elements: JitteringActionBlocks holds Id elements, and
 * SampleStates holds entries written through SampleStateInfo.XmlSerializer and read back through
 * SampleStateInfo.FromXml. ReadXml expects the children in that order, and it replaces a list only
 * when that list's element has content, so an empty element keeps the empty list from the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface;

namespace Telbezo.Palplus.Scheduler.DtoImplementation
{
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot(ElementName = "SampleExecutionStatus", Namespace = "http://lab.example/pal3/api/v1/")]
    public class SampleExecutionStatus : ISampleExecutionStatus, IXmlSerializable
    {
        /// <summary>
        /// These starting values mean an instance read from XML with empty or missing child
        /// elements still has non-null, empty collections.
        /// </summary>
        public SampleExecutionStatus()
        {
            IsRunning = false;
            JitteringActionBlocks = new List<int>();
            ExecutionStartTime = DateTime.MinValue;
            SampleStates = new List<ISampleStateInfo>();
        }

        /// <summary>
        /// Each call builds a new instance, so a caller that changes the result does not affect any
        /// other caller.
        /// </summary>
        public static SampleExecutionStatus Empty
        {
            get { return new SampleExecutionStatus(); }
        }

        public bool IsRunning { get; set; }

        public IEnumerable<ISampleStateInfo> SampleStates { get; set; }

        public IEnumerable<int> JitteringActionBlocks { get; set; }

        public DateTime ExecutionStartTime { get; set; }

        /// <summary>
        /// Registers the shared schemas and names the schema type, which differs from the root
        /// element name given in XmlRoot.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            Base.XmlSerialization.ApplyXmlSchemaSet(schemaSet);
            return new XmlQualifiedName("SampleExecutionStatusDataType", "http://lab.example/pal3/api/v1/");
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Both attributes are required, and a missing one throws an XmlException.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // read attributes
            if (!reader.MoveToAttribute("isRunning"))
            {
                throw new XmlException("missing attribute 'isRunning'");
            }
            IsRunning = reader.ReadContentAsBoolean();

            if (!reader.MoveToAttribute("executionStartTime"))
            {
                throw new XmlException("missing attribute 'executionStartTime'");
            }
            ExecutionStartTime = reader.ReadContentAsDateTime();

            // When the element has no children, both lists keep whatever values they already hold.
            if (!reader.IsEmptyElement)
            {
                // MoveToElement returns the reader from the last attribute to the element, so that
                // ReadToDescendant searches the element's children.
                reader.MoveToElement();
                if (reader.ReadToDescendant("JitteringActionBlocks"))
                {
                    if (!reader.IsEmptyElement)
                    {
                        var jitteringIds = new List<int>();
                        // read first element
                        reader.Read();

                        do
                        {
                            // Reads one Id element as an int and moves past it; an Id containing 7
                            // adds 7, and text that is not an integer throws.
                            var jitteringId = reader.ReadElementContentAsInt();
                            jitteringIds.Add(jitteringId);
                        } while (reader.NodeType != XmlNodeType.EndElement && !reader.Name.Equals("JitteringActionBlocks"));
                        
                        
                        JitteringActionBlocks = jitteringIds;
                    }
                }

                // Moves past the JitteringActionBlocks end tag, or past the empty element, so that
                // the reader should now be on SampleStates.
                reader.Read();

                // SampleStates is matched only when it is the node that directly follows
                // JitteringActionBlocks.
                if (reader.NodeType != XmlNodeType.EndElement && reader.Name.Equals("SampleStates"))
                {
                    if (!reader.IsEmptyElement)
                    {
                        var sampleStates = new List<ISampleStateInfo>();
                        reader.Read();

                        while (reader.NodeType != XmlNodeType.EndElement && !reader.Name.Equals("SampleStates"))
                        {
                            // FromXml must move the reader past each entry, because the loop stops
                            // only at the SampleStates end tag.
                            var sampleStateInfo = SampleStateInfo.FromXml(reader);
                            sampleStates.Add(sampleStateInfo);
                        }
                        SampleStates = sampleStates;
                    }
                }
            }

            // go to next element
            reader.Read();
        }

        /// <summary>
        /// Writes the attributes before any child element, as XmlWriter requires; a null list still
        /// produces its empty wrapper element.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            // attributes
            writer.WriteStartAttribute("isRunning");
            writer.WriteValue(IsRunning);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("executionStartTime");
            writer.WriteValue(ExecutionStartTime);
            writer.WriteEndAttribute();

            writer.WriteStartElement("JitteringActionBlocks");
            if (JitteringActionBlocks != null)
            {
                foreach (var actionBlockId in JitteringActionBlocks)
                {
                    writer.WriteStartElement("Id");
                    writer.WriteValue(actionBlockId);
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();

            writer.WriteStartElement("SampleStates");
            if (SampleStates != null)
            {
                foreach (var sampleState in SampleStates)
                {
                    // Each entry is written as its own element by the SampleStateInfo serializer,
                    // in the form that FromXml reads.
                    SampleStateInfo.XmlSerializer.Serialize(writer, sampleState);
                }
            }
            writer.WriteEndElement();
        }
    }
}
