/*
 * Holds the timing of one action block and writes and reads it as XML, and offers a second type
 * that stands in for a known block. FromXml does all the parsing; ReadXml copies its result into
 * the instance the serializer created and then steps past the element. The reference type keeps
 * only its own id and the referenced id until a block is supplied, then forwards every other
 * member, including the settable Duration, to that block.
 */
using System;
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
    /// See <see cref="IActionBlockTimingInformation"/>. Written as an element with its values as
    /// attributes and one AssignedResource child per assigned resource.
    /// </summary>
    public class ActionBlockTimingInformation : IActionBlockTimingInformation, IXmlSerializable
    {
        /// <summary>
        /// Built once and shared, since creating an XmlSerializer for a type is costly.
        /// </summary>
        public static readonly XmlSerializer XmlSerializer = new XmlSerializer(typeof(ActionBlockTimingInformation));

        /// <summary>
        /// Parameterless constructor for serialization.
        /// </summary>
        public ActionBlockTimingInformation()
        {
        }

        public ActionBlockTimingInformation(int id, ActionBlockType type, ResourceType assignedResourceType, IEnumerable<string> assignedResourcesIds,
                                            int startTime, int duration, ActionBlockState state)
        {
            Id = id;
            Type = type;
            AssignedResourceType = assignedResourceType;
            // ToList takes a snapshot, so later changes to the passed sequence do not reach this
            // block.
            AssignedResourcesIds = assignedResourcesIds.ToList();
            StartTime = startTime;
            Duration = duration;
            State = state;
        }

        public int Id { get; private set; }

        public Guid ActionBlockId { get; private set; }

        public ActionBlockType Type { get; private set; }

        public ResourceType AssignedResourceType { get; private set; }

        public IEnumerable<string> AssignedResourcesIds { get; private set; }

        public int StartTime { get; private set; }

        public int Duration { get; set; }

        public ActionBlockState State { get; private set; }

        /// <summary>
        /// Reads the action block from the element the reader stands on and leaves the reader on
        /// its last node.
        /// </summary>
        public static IActionBlockTimingInformation FromXml(XmlReader reader)
        {
            // Numbers are parsed with the invariant culture, matching how WriteXml formats them.
            Func<string, int> number = name => int.Parse(reader.GetAttribute(name), CultureInfo.InvariantCulture);
            var block = new ActionBlockTimingInformation(number("id"),
                                                         (ActionBlockType)Enum.Parse(typeof(ActionBlockType), reader.GetAttribute("type")),
                                                         (ResourceType)Enum.Parse(typeof(ResourceType), reader.GetAttribute("assignedResourceType")),
                                                         Enumerable.Empty<string>(),
                                                         number("startTime"),
                                                         number("duration"),
                                                         (ActionBlockState)Enum.Parse(typeof(ActionBlockState), reader.GetAttribute("state")))
            {
                // Set after construction because the constructor takes no ActionBlockId; new Guid
                // reads the default format that Guid.ToString writes.
                ActionBlockId = new Guid(reader.GetAttribute("actionBlockId"))
            };
            var resources = new List<string>();
            if (!reader.IsEmptyElement)
            {
                // Reads each child element for its id. For an element with two AssignedResource
                // children carrying ids r1 and r2, the list becomes r1, r2 and the loop stops on
                // the parent's end tag. Children are expected to be empty, as WriteXml writes
                // them.
                while (reader.Read() && reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        resources.Add(reader.GetAttribute("id"));
                    }
                }
            }
            block.AssignedResourcesIds = resources;
            return block;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            var read = FromXml(reader);
            Id = read.Id;
            ActionBlockId = read.ActionBlockId;
            Type = read.Type;
            AssignedResourceType = read.AssignedResourceType;
            AssignedResourcesIds = read.AssignedResourcesIds;
            StartTime = read.StartTime;
            Duration = read.Duration;
            State = read.State;
            // FromXml stops on the end tag, or stays on a self-closing element, so this Read moves
            // past the element as the serializer expects of ReadXml.
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("id", Id.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("actionBlockId", ActionBlockId.ToString());
            // Enum names are written so that Enum.Parse in FromXml can read them back; renaming an
            // enum member makes earlier XML unreadable.
            writer.WriteAttributeString("type", Type.ToString());
            writer.WriteAttributeString("assignedResourceType", AssignedResourceType.ToString());
            writer.WriteAttributeString("startTime", StartTime.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("duration", Duration.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("state", State.ToString());
            // All attributes are written before the first child element, since the writer accepts
            // none after it.
            foreach (var resourceId in AssignedResourcesIds)
            {
                writer.WriteStartElement("AssignedResource");
                writer.WriteAttributeString("id", resourceId);
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// A sample's reference to an action block of the schedule: it has an id of its own and
    /// stands for the referenced block in everything else.
    /// </summary>
    public class ActionBlockTimingInformationReference : IActionBlockTimingInformation
    {
        private IActionBlockTimingInformation _reference;

        /// <summary>
        /// Takes the referenced block's id as ReferenceId and the block itself at once.
        /// </summary>
        public ActionBlockTimingInformationReference(int id, IActionBlockTimingInformation reference)
            : this(id, reference.Id)
        {
            _reference = reference;
        }

        /// <summary>
        /// A reference read before the referenced block is known; see <see cref="SetReference"/>.
        /// </summary>
        public ActionBlockTimingInformationReference(int id, int referenceId)
        {
            Id = id;
            ReferenceId = referenceId;
        }

        public int Id { get; }

        /// <summary>The id of the referenced action block.</summary>
        public int ReferenceId { get; }

        /// <summary>
        /// Attaches the block once it is known. The delegated members below read through it, so
        /// this must run before them when the id-only constructor was used.
        /// </summary>
        public void SetReference(IActionBlockTimingInformation reference)
        {
            _reference = reference;
        }

        public Guid ActionBlockId => _reference.ActionBlockId;

        public ActionBlockType Type => _reference.Type;

        public ResourceType AssignedResourceType => _reference.AssignedResourceType;

        public IEnumerable<string> AssignedResourcesIds => _reference.AssignedResourcesIds;

        public int StartTime => _reference.StartTime;

        public int Duration
        {
            get { return _reference.Duration; }
            // Forwards the write, so the change is seen by the referenced block and by every other
            // reference to it.
            set { _reference.Duration = value; }
        }

        public ActionBlockState State => _reference.State;
    }
}
