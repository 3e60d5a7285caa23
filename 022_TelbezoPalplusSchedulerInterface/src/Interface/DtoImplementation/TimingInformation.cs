/*
 * Holds the timing data a scheduler exchanges as XML: allocated resources, shared action-block
 * timings, and per-sample timings that point into those blocks. Sample timings live in a private
 * list that is read and changed under a lock, while the other two collections are plain settable
 * properties. WriteXml emits an optional AllocatedResources element followed by a SampleTimings
 * element that holds ActionBlocks and then one element per sample. ReadXml consumes the same
 * layout and resolves each sample's block references against the blocks it has just read, so the
 * blocks must come before the samples.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation
{
    /// <summary>
    /// See <see cref="ITimingInformation"/>
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot(ElementName = "TimingInformation", Namespace = "http://schemas.example/pal3/api/v1/")]
    public class TimingInformation : ITimingInformation, IXmlSerializable
    {
        /// <summary>
        /// Static, so a single lock is shared by every TimingInformation instance, not one lock per
        /// object.
        /// </summary>
        private static object _syncObject = new object();
        private List<ISampleTimingInformation> _sampleTimings = new List<ISampleTimingInformation>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TimingInformation"/> class.
        /// </summary>
        /// <param name="resources">See <see cref="ITimingInformation"/></param>
        public TimingInformation(IEnumerable<IResourceDescription> resources)
        {
            // The sample list starts empty and ActionBlockTimings stays null until it is set or
            // read from XML.
            AllocatedResources = resources;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimingInformation"/> class.
        /// </summary>
        /// <param name="resources">See <see cref="ITimingInformation"/></param>
        /// <param name="sampleTimingInformation">See <see cref="ITimingInformation"/></param>
        /// <param name="actionBlockTimingInformation">See <see cref="ITimingInformation"/></param>
        public TimingInformation(IEnumerable<IResourceDescription> resources,
                          IEnumerable<ISampleTimingInformation> sampleTimingInformation,
                          IEnumerable<IActionBlockTimingInformation> actionBlockTimingInformation)
        {
            // The resource and block sequences are kept as the same references the caller passed
            // in, while AddRange enumerates the sample sequence once into the private list; a null
            // sample sequence makes AddRange throw ArgumentNullException.
            AllocatedResources = resources;
            _sampleTimings.AddRange(sampleTimingInformation);
            ActionBlockTimings = actionBlockTimingInformation;
        }

        /// <summary>
        /// Returns an instance of an empty <see cref="TimingInformation"/> class
        /// </summary>
        public static TimingInformation Empty
        {
            get
            {
                // A new instance is built on each access, so adding samples to one Empty result
                // never affects another.
                return new TimingInformation(Enumerable.Empty<IResourceDescription>(),
                                             Enumerable.Empty<ISampleTimingInformation>(),
                                             Enumerable.Empty<IActionBlockTimingInformation>());
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimingInformation"/> class.
        /// Parameterless constructor for serialization
        /// </summary>
        public TimingInformation()
        {
        }

        /// <summary>
        /// See <see cref="ITimingInformation"/>
        /// </summary>
        public IEnumerable<IResourceDescription> AllocatedResources
        {
            get; set;
        }

        /// <summary>
        /// See <see cref="ITimingInformation"/>
        /// </summary>
        public IEnumerable<ISampleTimingInformation> SampleTimings
        {
            get
            {
                lock(_syncObject)
                {
                    // A copy of the list is returned, so callers can enumerate it while
                    // AddSampleTimingInfo or DeleteTimingInfo runs.
                    return _sampleTimings.ToList();
                }
            }
        }

        /// <summary>
        /// See <see cref="ITimingInformation"/>
        /// </summary>
        public IEnumerable<IActionBlockTimingInformation> ActionBlockTimings
        {
            get; set;
        }

        /// <summary>
        /// Add <see cref="SampleTimingInformation"/>
        /// </summary>
        /// <param name="sampleTimingInformation">The sample timing information to add.</param>
        public void AddSampleTimingInfo(ISampleTimingInformation sampleTimingInformation)
        {
            lock (_syncObject)
            {
                _sampleTimings.Add(sampleTimingInformation);
            }
        }

        /// <summary>
        /// Delete <see cref="SampleTimingInformation"/>
        /// </summary>
        public void DeleteTimingInfo()
        {
            lock (_syncObject)
            {
                _sampleTimings.Clear();
            }
        }

        #region ITimingInformation member

        #region methods

        /// <summary>
        /// See <see cref="IPalPlusApi"/>.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            // add API schema.
            XmlSerialization.ApplyXmlSchemaSet(schemaSet);
            // The name must match a type defined in the schemas registered above, because
            // XmlSchemaProvider on the class points the serializer to this method.
            return new XmlQualifiedName("TimingInformationDataType", "http://schemas.example/pal3/api/v1/");
        }

        /// <summary>
        /// Gets the schema.
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            // Because the class carries XmlSchemaProvider, XmlSerializer takes the schema from
            // GenerateSchema and does not use this method.
            return null;
        }

        /// <summary>
        /// Reads the XML.
        /// See <see cref="IXmlSerializable"/>.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <exception cref="System.ArgumentNullException">reader</exception>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // For a self-closing element, every property keeps its current value; after the
            // parameterless constructor that means null resources and blocks and an empty sample
            // list.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            // The outer element's name is remembered so that the skip loop at the end can advance
            // to that element's closing tag.
            string type = reader.IsStartElement() ? reader.Name : string.Empty;

            reader.Read();

            // read all allocated resources
            if (reader.NodeType != XmlNodeType.EndElement && reader.Name.Equals("AllocatedResources"))
            {
                // If AllocatedResources is self-closing, the property is left unchanged and only
                // the element itself is skipped.
                if (!reader.IsEmptyElement)
                {
                    var resources = new List<IResourceDescription>();

                    reader.Read();

                    // Each ResourceDescription.FromXml call starts on a child element, and the
                    // Read that follows moves to the next sibling or to the closing tag.
                    while (reader.NodeType != XmlNodeType.EndElement && !reader.Name.Equals("AllocatedResources"))
                    {
                        IResourceDescription description = ResourceDescription.FromXml(reader);
                        resources.Add(description);
                        reader.Read();
                    }

                    AllocatedResources = resources;
                }

                reader.Read();
            }

            // read all sample information
            if (reader.NodeType != XmlNodeType.EndElement && reader.Name.Equals("SampleTimings"))
            {
                if (reader.IsEmptyElement)
                {
                    reader.Read();
                }
                else
                {
                    // The list is replaced rather than cleared, so samples that were held before
                    // reading are dropped.
                    _sampleTimings = new List<ISampleTimingInformation>();
                    var actionBlocks = new List<IActionBlockTimingInformation>();
                    reader.Read();
                    // ActionBlocks must come first inside SampleTimings, because the samples read
                    // below look up their references in ActionBlockTimings.
                    if (reader.NodeType != XmlNodeType.EndElement && reader.Name.Equals("ActionBlocks"))
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            while (reader.NodeType != XmlNodeType.EndElement && !reader.Name.Equals("ActionBlocks"))
                            {
                                IActionBlockTimingInformation actionBlock = ActionBlockTimingInformation.FromXml(reader);
                                actionBlocks.Add(actionBlock);
                                reader.Read();
                            }

                            ActionBlockTimings = actionBlocks;
                        }
                        reader.Read();
                    }

                    if (reader.NodeType != XmlNodeType.EndElement && reader.Name.Equals("SampleTimingInformation"))
                    {
                        if (!reader.IsEmptyElement)
                        {
                            // The loop ends at the first node that is not a
                            // SampleTimingInformation element, which is normally the closing
                            // SampleTimings tag.
                            while (reader.NodeType != XmlNodeType.EndElement && reader.Name.Equals("SampleTimingInformation"))
                            {
                                SampleTimingInformation sampleTimingInfo = SampleTimingInformation.FromXml(reader);

                                foreach (IActionBlockTimingInformation actionBlock in sampleTimingInfo.ActionBlocks)
                                {
                                    // Each block of a parsed sample must be an
                                    // ActionBlockTimingInformationReference, otherwise the cast
                                    // throws InvalidCastException.
                                    var block = (ActionBlockTimingInformationReference)actionBlock;
                                    // The reference is matched by Id against the shared blocks.
                                    // For example, a sample block whose ReferenceId is 7 is bound
                                    // to the shared block whose Id is 7. With no match,
                                    // FirstOrDefault gives null and the reference is set to null.
                                    IActionBlockTimingInformation referencedBlock = ActionBlockTimings.FirstOrDefault(a => a.Id == block.ReferenceId); 
                                    block.SetReference(referencedBlock);
                                }

                                _sampleTimings.Add(sampleTimingInfo);
                                reader.Read();
                            }
                        }
                    }
                    // This consumes the closing SampleTimings tag.
                    reader.ReadEndElement();
                }
                // Any remaining nodes are skipped until the outer element's name comes up again;
                // hitting the end of the input first throws XmlException.
                while (reader.Name != type)
                {
                    if (!reader.Read())
                    {
                        throw new XmlException("unexpected xml-structure!");
                    }
                }
                reader.Read();
            }
        }

        /// <summary>
        /// Writes the XML.
        /// See <see cref="IXmlSerializable"/>.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <exception cref="System.ArgumentNullException">writer</exception>
        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // AllocatedResources is written only when it is not null, which matches ReadXml
            // treating that section as optional.
            if (AllocatedResources != null)
            {
                writer.WriteStartElement("AllocatedResources");
                foreach (IResourceDescription description in AllocatedResources)
                {
                    ResourceDescription.XmlSerializer.Serialize(writer, description);
                }
                writer.WriteEndElement();
            }

            writer.WriteStartElement("SampleTimings");

            // ActionBlocks is always written, even when it is empty, and it comes before the
            // samples, because ReadXml needs the blocks first to resolve sample references.
            writer.WriteStartElement("ActionBlocks");          
            if (ActionBlockTimings != null)
            {
                foreach (IActionBlockTimingInformation item in ActionBlockTimings)
                {
                    ActionBlockTimingInformation.XmlSerializer.Serialize(writer, item);
                }
            }
            writer.WriteEndElement();

            // The samples are enumerated from the locked copy that the getter returns, so samples
            // added at the same moment do not disturb this loop.
            foreach (ISampleTimingInformation item in SampleTimings)
            {
                SampleTimingInformation.XmlSerializer.Serialize(writer, item);
            }
            // Only SampleTimings is closed here; the outer element is written by the serializer
            // that calls WriteXml.
            writer.WriteEndElement();
        }
        #endregion
        #endregion 
    }
}
