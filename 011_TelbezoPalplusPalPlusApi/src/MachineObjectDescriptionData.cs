/*
 * Holds the description of one kind of machine object: its name, category, icon, access and
 * visibility levels, parameter descriptions, capabilities and the child kinds it accepts.
 * Parameter descriptions always enter through AddParameterDescription, both from the constructor
 * and from ReadXml, so names stay unique ignoring case. Lookups search that list by name, and
 * SupportsChild matches the supported-child entries against a child's name or its capabilities.
 * The XML methods form a round trip: WriteXml puts scalar values in attributes and lists in child
 * elements, and ReadXml reads the same layout back. Both hand each parameter description to
 * ParameterDescriptionXmlSerializer and each name list to the ActivityDescriptionData helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Describes a kind of machine object: its parameter descriptions, the capabilities it
    /// implements and the children it supports.
    /// </summary>
    [XmlRoot(ElementName = "MachineObjectDescription", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public class MachineObjectDescriptionData : IMachineObjectDescriptionData, IDescriptionData, IParameterDescriptionContainer, IXmlSerializable
    {
        /// <summary>
        /// The constructor and ReadXml both require this field, and it appears in
        /// duplicate-parameter errors and in GetReference. After the parameterless constructor it
        /// stays null until ReadXml runs.
        /// </summary>
        private string name;
        private string category;
        private string iconCustomName;
        /// <summary>
        /// These defaults hold after the parameterless constructor, or when the XML omits the
        /// accessLevel or visibility attribute.
        /// </summary>
        private AccessLevels accessLevel = AccessLevels.All;
        private VisibilityLevels visibility = VisibilityLevels.Public;
        /// <summary>
        /// No two entries share a name when compared ignoring case, because every addition passes
        /// through AddParameterDescription.
        /// </summary>
        private readonly List<IParameterDescription> parameterDescriptions = new List<IParameterDescription>();
        private readonly List<string> capabilities = new List<string>();

        /// <summary>
        /// Names of descriptions or capabilities a child of such an object may have.
        /// </summary>
        private readonly List<string> supportedChildren = new List<string>();

        /// <summary>
        /// for XmlSerialization
        /// </summary>
        public MachineObjectDescriptionData()
        {
        }

        /// <summary>
        /// Creates a machine object description.
        /// </summary>
        public MachineObjectDescriptionData(string name, string category, IEnumerable<IParameterDescription> parameters,
            IEnumerable<string> capabilities, IEnumerable<string> supportedChildren, AccessLevels accessLevel, VisibilityLevels visibility)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            this.name = name;
            this.category = category;
            this.accessLevel = accessLevel;
            this.visibility = visibility;
            // Parameters go through AddParameterDescription, so a duplicate makes the constructor
            // throw. Capabilities and supported children are copied as given, with no duplicate
            // check.
            if (parameters != null)
            {
                foreach (var p in parameters)
                {
                    AddParameterDescription(p);
                }
            }
            if (capabilities != null)
            {
                this.capabilities.AddRange(capabilities);
            }
            if (supportedChildren != null)
            {
                this.supportedChildren.AddRange(supportedChildren);
            }
        }

        private void AddParameterDescription(IParameterDescription parameterDescription)
        {
            // The comparison ignores case, so "Speed" and "speed" count as the same parameter and
            // the second one is rejected.
            if (HasParameter(parameterDescription.Name))
            {
                throw new ArgumentException("Duplicate parameter description " + parameterDescription.Name + " in " + name);
            }
            parameterDescriptions.Add(parameterDescription);
        }

        public string Name
        {
            get { return name; }
        }

        public string Category
        {
            get { return category; }
        }

        public string IconCustomName
        {
            get { return iconCustomName; }
        }

        public AccessLevels AccessLevel
        {
            get { return accessLevel; }
        }

        public VisibilityLevels Visibility
        {
            get { return visibility; }
        }

        public IEnumerable<string> Capabilities
        {
            get { return capabilities; }
        }

        public bool HasCapability(string capabilityName)
        {
            // List.Contains is case-sensitive here, unlike the case-insensitive lookup of
            // parameter names.
            return capabilities.Contains(capabilityName);
        }

        /// <summary>
        /// Gets the names of the descriptions or capabilities a child of such an object may have.
        /// </summary>
        public IEnumerable<string> SupportedChildren
        {
            get { return supportedChildren; }
        }

        /// <summary>
        /// Returns true if an object of the given description may be a child of such an object.
        /// </summary>
        public bool SupportsChild(IMachineObjectDescriptionData childDescription)
        {
            if (childDescription == null)
            {
                throw new ArgumentNullException("childDescription");
            }
            // A child matches if any entry equals its name exactly or is one of its capabilities.
            // For example, with entries {"Axis"}, a child named "Gripper" that has the capability
            // "Axis" is accepted.
            return supportedChildren.Any(s => s == childDescription.Name || childDescription.HasCapability(s));
        }

        public bool HasPermission(AccessLevels userRole)
        {
            // Same rule as for parameter descriptions: every bit of the role must be granted.
            return (accessLevel & userRole) == userRole;
        }

        /// <summary>
        /// Creates a new, empty machine object of this description with the name and id of the
        /// given reference (a new id when the reference has none).
        /// </summary>
        public IMachineObjectData CreateUpdateObject(MachineObjectReference reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            // A reference that is not unique gets a fresh Guid, so each call then yields a
            // different id.
            var objectId = reference.IsUniqueReference ? reference.ObjectId : Guid.NewGuid();
            return new MachineObjectData(this, objectId, reference.ObjectName, new IParameter[0], new MachineObjectReference[0], null);
        }

        public object Clone()
        {
            // The constructor copies the three lists into new ones, so the clone's lists are
            // independent. The parameter description objects themselves are added by reference and
            // shared. iconCustomName has no constructor parameter, so the initializer copies it.
            return new MachineObjectDescriptionData(name, category, parameterDescriptions, capabilities, supportedChildren, accessLevel, visibility)
            {
                iconCustomName = iconCustomName
            };
        }

        #region IParameterDescriptionContainer

        string IParameterDescriptionContainer.DescriptionName
        {
            get { return name; }
        }

        public IEnumerable<IParameterDescription> ParameterDescriptions
        {
            get { return parameterDescriptions; }
        }

        public int ParameterCount
        {
            get { return parameterDescriptions.Count; }
        }

        public bool HasParameter(string parameterName)
        {
            return FindParameterDescription(parameterName) != null;
        }

        /// <summary>
        /// Returns null for an unknown name, as callers check for null.
        /// </summary>
        public IParameterDescription GetParameterDescription(string parameterName)
        {
            // A null or empty name throws, while a well-formed but unknown name yields null.
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }
            return FindParameterDescription(parameterName);
        }

        public IParameterDescription<T> GetParameterDescription<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            // This typed variant turns a null result into an exception. It also requires ValueType
            // to equal T exactly before the cast.
            var description = GetParameterDescription(parameterName);
            if (description == null)
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
            if (description.ValueType != typeof(T))
            {
                throw new PalInvalidResourceException(String.Format("Parameter {0} is not of the specified type {1}, but {2}", parameterName, typeof(T), description.ValueType));
            }
            return (IParameterDescription<T>)description;
        }

        private IParameterDescription FindParameterDescription(string parameterName)
        {
            // Names are compared with invariant culture and case ignored. Since
            // AddParameterDescription rules out duplicates, the first match is the only match.
            return parameterDescriptions.FirstOrDefault(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        #endregion

        /// <inheritdoc />
        public MachineObjectReference GetReference()
        {
            // The reference is built from the description name alone, not from any object id.
            return MachineObjectReference.FromDescription(name);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("[MachineObjectDescriptionData: name=");
            sb.Append(name);
            sb.Append("]");
            return sb.ToString();
        }

        #region IXmlSerializable

        /// <summary>
        /// The reader must be on the element that holds the description (its name is the
        /// writer's choice); on return it is past that element's end tag.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // MoveToContent skips a declaration, comments or whitespace so the reader sits on the
            // element itself.
            reader.MoveToContent();

            if (!reader.MoveToAttribute("name")) throw new XmlException("missing name attribute");
            // ReadContentAsString returns the value of the attribute the reader is positioned on.
            name = reader.ReadContentAsString();
            if (reader.MoveToAttribute("category")) category = reader.ReadContentAsString();
            if (reader.MoveToAttribute("icon")) iconCustomName = reader.ReadContentAsString();
            // Enum.Parse accepts the ToString form that WriteXml emits. An unrecognised value
            // makes it throw.
            if (reader.MoveToAttribute("accessLevel")) accessLevel = (AccessLevels)Enum.Parse(typeof(AccessLevels), reader.ReadContentAsString());
            if (reader.MoveToAttribute("visibility")) visibility = (VisibilityLevels)Enum.Parse(typeof(VisibilityLevels), reader.ReadContentAsString());
            // Returns from the attributes to the element, so that IsEmptyElement and Read act on
            // the element and not on the last attribute.
            reader.MoveToElement();

            // A self-closing element has no end tag, so a single Read moves past it and the lists
            // stay empty.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            reader.Read();
            // The loop runs until the parent's end tag. Text and whitespace nodes are stepped over
            // one at a time, and unknown elements are skipped whole so their nested content cannot
            // end the loop early.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }
                switch (reader.LocalName)
                {
                    case "ParameterDescriptions":
                        // WriteXml always writes this element, and with zero parameters it comes
                        // out self-closing, which this branch handles.
                        if (reader.IsEmptyElement)
                        {
                            reader.Read();
                            break;
                        }
                        reader.Read();
                        while (reader.NodeType != XmlNodeType.EndElement)
                        {
                            if (reader.NodeType != XmlNodeType.Element)
                            {
                                reader.Read();
                                continue;
                            }
                            // The serializer must leave the reader past the element it read, or
                            // this loop would not advance. A duplicate name throws here in the
                            // middle of reading.
                            AddParameterDescription(ParameterDescriptionXmlSerializer.ReadXml(reader));
                        }
                        reader.ReadEndElement();
                        break;
                    case "Capabilities":
                        // This reads the same element names that WriteXml passes to WriteNames, so
                        // the lists round-trip.
                        ActivityDescriptionData.ReadNames(reader, "Capability", capabilities);
                        break;
                    case "SupportedChildren":
                        ActivityDescriptionData.ReadNames(reader, "Child", supportedChildren);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }
            // Consumes the outer end tag, which leaves the reader where the summary promises.
            reader.ReadEndElement();
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            // Only attributes and content are written here. The enclosing element is opened and
            // closed by the caller, which is why ReadXml accepts any element name.
            writer.WriteAttributeString("name", name);
            // A category or icon that is null or empty is left out, so reading it back leaves the
            // field null. An empty-string category therefore returns as null.
            if (!string.IsNullOrEmpty(category))
            {
                writer.WriteAttributeString("category", category);
            }
            if (!string.IsNullOrEmpty(iconCustomName))
            {
                writer.WriteAttributeString("icon", iconCustomName);
            }
            // These two are always written, so on reading the defaults only matter for XML that
            // omits them.
            writer.WriteAttributeString("accessLevel", accessLevel.ToString());
            writer.WriteAttributeString("visibility", visibility.ToString());

            // The element is written even when the list is empty, which the self-closing case in
            // ReadXml reads back.
            writer.WriteStartElement("ParameterDescriptions");
            foreach (var item in parameterDescriptions)
            {
                ParameterDescriptionXmlSerializer.WriteXml(writer, item);
            }
            writer.WriteEndElement();

            ActivityDescriptionData.WriteNames(writer, "Capabilities", "Capability", capabilities);
            ActivityDescriptionData.WriteNames(writer, "SupportedChildren", "Child", supportedChildren);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        #endregion
    }
}
