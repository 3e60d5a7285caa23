/*
 * Carries a resource's id, type and position count, and moves them to and from XML as three
 * attributes of one element. FromXml builds a new instance from the attributes of the element the
 * reader stands on. ReadXml copies that instance's values into this one and then moves the reader
 * past the element. WriteXml writes only the attributes; the enclosing element comes from whoever
 * drives the serialization. Numbers are formatted and parsed with the invariant culture, so text
 * written on one machine reads back the same on another.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.SchedulerInterface.Interface.DtoImplementation
{
    /// <summary>
    /// See <see cref="IResourceDescription"/>. Written as an element with the attributes id, type
    /// and positionCount.
    /// </summary>
    public class ResourceDescription : IResourceDescription
    {
        /// <summary>
        /// One serializer for the type, built once and shared by every caller.
        /// </summary>
        public static readonly XmlSerializer XmlSerializer = new XmlSerializer(typeof(ResourceDescription));

        /// <summary>
        /// Parameterless constructor for serialization.
        /// </summary>
        public ResourceDescription()
        {
        }

        public ResourceDescription(string resourceId, ResourceType resourceType, int positionCount)
        {
            ResourceId = resourceId;
            ResourceType = resourceType;
            PositionCount = positionCount;
        }

        public string ResourceId { get; private set; }

        public ResourceType ResourceType { get; private set; }

        public int PositionCount { get; private set; }

        /// <summary>
        /// Reads the description from the element the reader stands on and leaves the reader there.
        /// </summary>
        public static IResourceDescription FromXml(XmlReader reader)
        {
            // A missing id only leaves ResourceId null. A missing or unknown type makes Enum.Parse
            // throw, and Enum.Parse matches member names case-sensitively. A missing or
            // non-integer positionCount makes int.Parse throw.
            return new ResourceDescription(reader.GetAttribute("id"),
                                           (ResourceType)Enum.Parse(typeof(ResourceType), reader.GetAttribute("type")),
                                           int.Parse(reader.GetAttribute("positionCount"), CultureInfo.InvariantCulture));
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Parsing goes through FromXml so both read paths follow the same rules; the temporary
            // instance is then discarded.
            var read = FromXml(reader);
            ResourceId = read.ResourceId;
            ResourceType = read.ResourceType;
            PositionCount = read.PositionCount;
            // Skip moves the reader past the whole element, children included, so the caller goes
            // on after it instead of reading the same element again.
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("id", ResourceId);
            // Writes the member name, which Enum.Parse in FromXml reads back. A value with no
            // named member is written as a number, which Enum.Parse also accepts.
            writer.WriteAttributeString("type", ResourceType.ToString());
            writer.WriteAttributeString("positionCount", PositionCount.ToString(CultureInfo.InvariantCulture));
        }
    }
}
