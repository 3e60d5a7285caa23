/*
 * Describes one activity: its name and namespace, its visibility and availability, its parameter
 * descriptions in declared order, and lists of capability and characteristic names. An instance is
 * filled either by the public constructor or by the parameterless constructor followed by ReadXml,
 * and both paths add parameters through AddParameterDescription. Parameter names are looked up
 * case-insensitively, while capabilities and characteristics are matched exactly. WriteXml emits
 * attributes and then the ParameterDescriptions, Capabilities and Characteristics elements.
 * ReadXml accepts those children in any order and skips unknown ones, so the two form a round
 * trip.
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
    /// Describes an activity: its parameter descriptions in their declared order, its capabilities
    /// and characteristics, and whether the machine can execute it.
    /// </summary>
    [XmlRoot(ElementName = "ActivityDescription", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public class ActivityDescriptionData : IActivityDescriptionData, IDescriptionData, IParameterDescriptionContainer, IXmlSerializable
    {
        private string name;
        private string ns;
        /// <summary>
        /// These defaults stay in force when ReadXml finds no visibility or available attribute.
        /// </summary>
        private VisibilityLevels visibility = VisibilityLevels.Public;
        private bool isAvailable = true;

        /// <summary>
        /// Parameter descriptions in declared order; plug-in activities pass their arguments by
        /// this position.
        /// </summary>
        private readonly List<IParameterDescription> parameterDescriptions = new List<IParameterDescription>();
        /// <summary>
        /// Capability and characteristic names are kept as given, duplicates included.
        /// </summary>
        private readonly List<string> capabilities = new List<string>();
        private readonly List<string> characteristics = new List<string>();

        /// <summary>
        /// for XmlSerialization
        /// </summary>
        internal ActivityDescriptionData()
        {
        }

        /// <summary>
        /// Creates an activity description.
        /// </summary>
        public ActivityDescriptionData(string name, string ns, IEnumerable<IParameterDescription> parameters,
            IEnumerable<string> capabilities, IEnumerable<string> characteristics, VisibilityLevels visibility, bool isAvailable)
        {
            // Only the name is required. A null namespace is accepted, and null sequences simply
            // leave their lists empty.
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            this.name = name;
            this.ns = ns;
            this.visibility = visibility;
            this.isAvailable = isAvailable;
            if (parameters != null)
            {
                // Each parameter goes through AddParameterDescription, so a duplicate name throws
                // ArgumentException and no object is created.
                foreach (var p in parameters)
                {
                    AddParameterDescription(p);
                }
            }
            if (capabilities != null)
            {
                this.capabilities.AddRange(capabilities);
            }
            if (characteristics != null)
            {
                this.characteristics.AddRange(characteristics);
            }
        }

        /// <summary>
        /// Both the constructor and ReadXml add parameters here, so either path keeps names unique.
        /// The check is case-insensitive, so adding 'Speed' after 'speed' throws.
        /// </summary>
        private void AddParameterDescription(IParameterDescription parameterDescription)
        {
            // A duplicate name would make lookups by name ambiguous.
            if (HasParameter(parameterDescription.Name))
            {
                throw new ArgumentException("Duplicate parameter description " + parameterDescription.Name + " in activity " + name);
            }
            parameterDescriptions.Add(parameterDescription);
        }

        /// <summary>
        /// Gets the name of the activity.
        /// </summary>
        public string ActivityName
        {
            get { return name; }
        }

        /// <summary>
        /// Gets the namespace of the activity; plug-in activities carry the plug-in service here.
        /// </summary>
        public string Namespace
        {
            get { return ns; }
        }

        public VisibilityLevels Visibility
        {
            get { return visibility; }
        }

        public bool IsAvailable
        {
            get { return isAvailable; }
        }

        public IEnumerable<string> Capabilities
        {
            get { return capabilities; }
        }

        /// <summary>
        /// This is an exact, case-sensitive match through List.Contains, unlike the lookup of
        /// parameter names.
        /// </summary>
        public bool HasCapability(string capabilityName)
        {
            return capabilities.Contains(capabilityName);
        }

        public IEnumerable<string> Characteristics
        {
            get { return characteristics; }
        }

        public bool HasCharacteristic(string characteristic)
        {
            return characteristics.Contains(characteristic);
        }

        /// <summary>
        /// The filter is evaluated anew on each enumeration and keeps the declared order.
        /// </summary>
        public IEnumerable<IParameterDescription> OutputParameterDescriptions
        {
            get { return parameterDescriptions.Where(p => p.Direction == ParameterDirection.Output); }
        }

        public bool HasOutput
        {
            get { return OutputParameterDescriptions.Any(); }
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

        /// <summary>
        /// Uses the same case-insensitive lookup as GetParameterDescription, but without its check
        /// for a null or empty name.
        /// </summary>
        public bool HasParameter(string parameterName)
        {
            return FindParameterDescription(parameterName) != null;
        }

        /// <summary>
        /// Returns null for an unknown name, as callers check for null.
        /// </summary>
        public IParameterDescription GetParameterDescription(string parameterName)
        {
            // A null or empty name throws ArgumentException before any lookup.
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }
            return FindParameterDescription(parameterName);
        }

        /// <summary>
        /// Unlike the non-generic overload, an unknown name throws PalResourceNotAvailableException
        /// here. The type check is exact: asking for int on a parameter whose ValueType is double
        /// throws PalInvalidResourceException.
        /// </summary>
        public IParameterDescription<T> GetParameterDescription<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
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
            // Parameter values are matched case-insensitively by the activity data, so the
            // descriptions are looked up the same way.
            return parameterDescriptions.FirstOrDefault(p => StringComparer.InvariantCultureIgnoreCase.Compare(p.Name, parameterName) == 0);
        }

        #endregion

        /// <inheritdoc />
        public MachineObjectReference GetReference()
        {
            // The reference is built from the activity name only; the namespace is not part of it.
            return MachineObjectReference.FromDescription(name);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("[ActivityDescriptionData: name=");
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

            // Moves past whitespace or an XML declaration onto the element, so the attributes read
            // below belong to it.
            reader.MoveToContent();

            // The name attribute is required. The namespace, visibility and available attributes
            // are optional and keep their current values when absent.
            if (!reader.MoveToAttribute("name")) throw new XmlException("missing name attribute");
            name = reader.ReadContentAsString();
            if (reader.MoveToAttribute("namespace")) ns = reader.ReadContentAsString();
            // Enum.Parse is case-sensitive here and throws for a name that is not a
            // VisibilityLevels member. WriteXml writes the member name, so its output reads back.
            if (reader.MoveToAttribute("visibility")) visibility = (VisibilityLevels)Enum.Parse(typeof(VisibilityLevels), reader.ReadContentAsString());
            if (reader.MoveToAttribute("available")) isAvailable = reader.ReadContentAsBoolean();
            // Returns from the last attribute to the element, because IsEmptyElement is only
            // meaningful on the element node.
            reader.MoveToElement();

            // A self-closing element has no content and no end tag, so one Read consumes it whole.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            reader.Read();
            // Text, whitespace and comments between children are stepped over, and the loop ends
            // on this element's own end tag.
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
                        // An empty ParameterDescriptions element, as WriteXml writes for an
                        // activity without parameters, is consumed in one step.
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
                            // ParameterDescriptionXmlSerializer.ReadXml has to leave the reader
                            // past the element it read, or this loop would not advance. Results
                            // are added in document order, which becomes the declared order.
                            AddParameterDescription(ParameterDescriptionXmlSerializer.ReadXml(reader));
                        }
                        // Consumes the ParameterDescriptions end tag so the outer loop continues
                        // with the next sibling.
                        reader.ReadEndElement();
                        break;
                    case "Capabilities":
                        ReadNames(reader, "Capability", capabilities);
                        break;
                    case "Characteristics":
                        ReadNames(reader, "Characteristic", characteristics);
                        break;
                    default:
                        // Unknown child elements are skipped together with their content, so extra
                        // elements do not break reading.
                        reader.Skip();
                        break;
                }
            }
            // Consumes the end tag of the description element itself, leaving the reader on
            // whatever follows it.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Reads a list element of simple named entries, consuming the list element.
        /// </summary>
        internal static void ReadNames(XmlReader reader, string entryName, ICollection<string> names)
        {
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // Only elements named entryName are collected; any other node, element or not, is
                // passed over with Skip.
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == entryName)
                {
                    // ReadElementContentAsString reads the text and moves past the entry's end
                    // tag, so the loop advances.
                    names.Add(reader.ReadElementContentAsString());
                }
                else
                {
                    reader.Skip();
                }
            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes a list element of simple named entries.
        /// </summary>
        internal static void WriteNames(XmlWriter writer, string listName, string entryName, IEnumerable<string> names)
        {
            // The list element is always written, even with no entries, and ReadNames accepts the
            // resulting empty element.
            writer.WriteStartElement(listName);
            foreach (var entry in names)
            {
                writer.WriteElementString(entryName, entry);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes into the element the caller has opened. The attributes come first because
        /// XmlWriter cannot add attributes after child content.
        /// </summary>
        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteAttributeString("name", name);
            // The namespace is left out when it is null or empty, so an empty namespace reads back
            // as null.
            if (!string.IsNullOrEmpty(ns))
            {
                writer.WriteAttributeString("namespace", ns);
            }
            // The enum member name is written, which Enum.Parse in ReadXml accepts. The
            // availability flag goes through XmlConvert, giving true or false.
            writer.WriteAttributeString("visibility", visibility.ToString());
            writer.WriteAttributeString("available", XmlConvert.ToString(isAvailable));

            // Parameter descriptions are written in declared order, so the positional order
            // survives a round trip through ReadXml.
            writer.WriteStartElement("ParameterDescriptions");
            foreach (var item in parameterDescriptions)
            {
                ParameterDescriptionXmlSerializer.WriteXml(writer, item);
            }
            writer.WriteEndElement();

            WriteNames(writer, "Capabilities", "Capability", capabilities);
            WriteNames(writer, "Characteristics", "Characteristic", characteristics);
        }

        /// <summary>
        /// No schema is supplied; the IXmlSerializable contract allows returning null here.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        #endregion
    }
}
