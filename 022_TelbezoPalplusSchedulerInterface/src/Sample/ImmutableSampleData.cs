/*
 * Carries a sample's id, execution mode, chromatograph id and ordered action blocks, and
 * serializes them as XML. WriteXml puts the three scalar values in attributes and each block in an
 * actionBlock child of an actionBlocks element, handing the block's own attributes to
 * ImmutableActionBlockData. ReadXml reverses this: it reads the attributes, then calls
 * ImmutableActionBlockData.FromXml once per child until it reaches the actionBlocks end tag.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Data for a sample, not dependent on some environment on the server.
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot(ElementName = "ImmutableSampleData", Namespace = Base.XmlSerialization.PalPlusApiXmlNamespace)]
    public class ImmutableSampleData : IXmlSerializable
    {
        readonly List<ImmutableActionBlockData> _actionBlocks = new List<ImmutableActionBlockData>();
        
        public ImmutableSampleData()
        {
        } // needed for serialization
        
        public ImmutableSampleData(string sampleId, Base.SampleExecutionMode mode, IEnumerable<ImmutableActionBlockData> actionBlocks, Guid chromatographId)
        {
            this.SampleId = sampleId;
            this.Mode = mode;
            this.ChromatographId = chromatographId;
            // AddRange copies the given blocks into the private list, so later changes to the
            // caller's collection don't show here; a null sequence throws ArgumentNullException.
            _actionBlocks.AddRange(actionBlocks);
        }

        public string SampleId { get; private set; }
        
        public Base.SampleExecutionMode Mode { get; private set; }

        public Guid ChromatographId { get; private set; }

        public IEnumerable<ImmutableActionBlockData> ActionBlocks {
            get { return _actionBlocks; }
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            Base.XmlSerialization.ApplyXmlSchemaSet(schemaSet);
            return new XmlQualifiedName("ImmutableSampleDataDataType", Base.XmlSerialization.PalPlusApiXmlNamespace);
        }

        public void ReadXml(XmlReader reader)
        {
            // Clearing first keeps blocks from an earlier read into the same instance from piling
            // up.
            _actionBlocks.Clear();
            
            if (reader == null)
                throw new ArgumentNullException("reader");

            if (!reader.MoveToAttribute("sampleId"))
                throw new XmlException("missing attribute 'sampleId'");
            this.SampleId = reader.ReadContentAsString();
            
            if (!reader.MoveToAttribute("mode"))
                throw new XmlException("missing attribute 'mode'");
            this.Mode = (Telbezo.Palplus.Base.SampleExecutionMode)Enum.ToObject(typeof(Telbezo.Palplus.Base.SampleExecutionMode), reader.ReadContentAsInt());

            if (!reader.MoveToAttribute("chromatographId"))
                throw new XmlException("missing attribute 'chromatographId'");
            string idString = reader.ReadContentAsString();
            try {
                this.ChromatographId = new Guid(idString);
            }
            catch( Exception ex ) when ( ex is ArgumentNullException || ex is FormatException || ex is OverflowException )
            {
                throw new XmlException($"id attribute value {idString} is not a valid GUID");
            }

            // ReadToFollowing finds the next actionBlocks element in document order; when that
            // element is empty (no blocks) or absent, the loop is skipped and the list stays
            // empty.
            if (reader.ReadToFollowing("actionBlocks") && !reader.IsEmptyElement) {
                // Steps from the actionBlocks start tag to its first child. Each FromXml call
                // leaves the reader on the next node, and the loop stops at the actionBlocks end
                // tag; with two blocks, FromXml runs twice and the reader then rests on that end
                // tag.
                reader.Read();
                while (reader.NodeType != XmlNodeType.EndElement) {
                    ImmutableActionBlockData actionBlock = ImmutableActionBlockData.FromXml(reader);
                    _actionBlocks.Add(actionBlock);
                }
            }
            // Moves past the actionBlocks end tag, or past the empty actionBlocks element.
            reader.Read(); // move back from "sample" element, so that the containing serializer doesn't skip an element
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");

            writer.WriteStartAttribute("sampleId");
            writer.WriteValue(SampleId);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("mode");
            writer.WriteValue((int)Mode);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("chromatographId");
            writer.WriteValue(ChromatographId.ToString());
            writer.WriteEndAttribute();

            // With no blocks this element is closed empty, which ReadXml detects through
            // IsEmptyElement.
            writer.WriteStartElement("actionBlocks");
            foreach (var actionBlock in ActionBlocks) {
                writer.WriteStartElement("actionBlock");
                actionBlock.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
