using System;
using System.Collections.Generic;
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
    /// This class encapsulate all <see cref="IParameterDescription"/>s and all parental relationships.
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot(ElementName = "CapabilityDescription", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    public class CapabilityDescriptionData : ICapabilityDescriptionData, IDescriptionData, IParameterDescriptionContainer, IXmlSerializable
    {
        private string name;

        private string ns;

        /// <summary>
        /// A cookie for the xml serialization of this class.
        /// </summary>
        public readonly static XmlSerializer XmlSerializer;

        private readonly Dictionary<string, IParameterDescription> parameterDescriptions = new Dictionary<string, IParameterDescription>();

        private readonly List<string> inheritedCapabilities = new List<string>();

        private VisibilityLevels visibility = VisibilityLevels.Public;

        /// <summary>
        /// for XmlSerializuation
        /// </summary>
        internal CapabilityDescriptionData()
        {
        }

        /// <summary>
        /// Contructor for <see cref="CapabilityDescriptionData"/>
        /// </summary>
        [Obsolete("Dev:For Testing only!")]
        public CapabilityDescriptionData(string name, IEnumerable<string> basedOn, IEnumerable<IParameterDescription> parameters)
            : this(name, basedOn, parameters, VisibilityLevels.Internal, string.Empty)
        {
        }

        /// <summary>
        /// Contructor for <see cref="CapabilityDescriptionData"/>
        /// </summary>
        public CapabilityDescriptionData(string name, IEnumerable<string> basedOn, IEnumerable<IParameterDescription> parameters, VisibilityLevels visibility, string ns)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            this.name = name;
            this.ns = ns;
            this.visibility = visibility;
            if (parameters != null)
            {
                foreach (var p in parameters)
                {
                    if (p != null)
                    {
                        // Parameter names are keys; a duplicate name throws ArgumentException.
                        parameterDescriptions.Add(p.Name, p);
                    }
                }
            }
            // basedOn must not be null; AddRange throws on null.
            inheritedCapabilities.AddRange(basedOn);
        }

        /// <inheritdoc />
        public IEnumerable<IParameterDescription> ParameterDescriptions
        {
            get
            {
                return parameterDescriptions.Values;
            }
        }

        /// <inheritdoc />
        public int ParameterCount
        {
            get
            {
                return parameterDescriptions.Count;
            }
        }

        /// <inheritdoc />
        public VisibilityLevels Visibility
        {
            get
            {
                return visibility;
            }
        }

        /// <inheritdoc />
        public IParameterDescription GetParameterDescription(string parameterName)
        {
            CheckParameter(parameterName);
            return parameterDescriptions[parameterName];
        }

        /// <inheritdoc />
        public IParameterDescription<T> GetParameterDescription<T>(string parameterName)
            where T : IComparable<T>, IEquatable<T>
        {
            CheckParameter(parameterName, typeof(T));
            return parameterDescriptions[parameterName] as IParameterDescription<T>;
        }

        /// <inheritdoc />
        public bool HasParameter(string parameterName)
        {
            return parameterDescriptions.ContainsKey(parameterName);
        }

        /// <summary>
        /// Checks if a a certain parameter with name <paramref name="parameterName" />.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <exception cref="PalResourceNotAvailableException">if the parameter doesn't exists or parameterName is not set.</exception>
        private void CheckParameter(string parameterName)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }
            if (!HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
        }

        /// <summary>
        /// Checks if a a certain parameter with name <paramref name="parameterName" />
        /// and the type of the parameter has valuetype <paramref name="type" />
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="type">The value type of the parameter</param>
        /// <exception cref="PalResourceNotAvailableException">if the parameter doesn't exists or parameterName is not set.</exception>
        /// <exception cref="PalInvalidResourceException">if the type of the parameter ist not as specified.</exception>
        private void CheckParameter(string parameterName, Type type)
        {
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentException("Invalid parameter name specified.");
            }
            if (!HasParameter(parameterName))
            {
                throw new PalResourceNotAvailableException(parameterName);
            }
            // Requires an exact ValueType match; a derived or convertible type is rejected.
            var valueType = GetParameterDescription(parameterName).ValueType;
            if (valueType != type)
            {
                throw new PalInvalidResourceException(String.Format("Parameter {0} is not of the specified type {1}, but {2}", parameterName, type, valueType));
            }
        }

        #region ICapabilityDescriptionData Members

        /// <summary>
        /// Gets or sets the name for this capability.
        /// </summary>
        /// <value>The capability name.</value>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Gets or sets the namespace for this capability.
        /// </summary>
        /// <value>The capability name.</value>
        public string Namespace
        {
            get { return ns; }
        }

        /// <summary>
        /// Gets the inherited capabilities.
        /// </summary>
        /// <value>The inherited capabilities.</value>
        public IEnumerable<string> InheritedCapabilities
        {
            get { return inheritedCapabilities; }
        }
        #endregion

        /// <inheritdoc />
        public MachineObjectReference GetReference()
        {
            return MachineObjectReference.FromCapability(name);
        }

        /// <summary>
        /// Gets a value indicating whether this capability <see cref="InheritsFrom(string)" /> the specified capability directly or indirectly.
        /// </summary>
        /// <param name="capabilityName">Name of the capability.</param>
        /// <returns><c>true</c> if a parental relationship is found; otherwise, <c>false</c>.</returns>
        public bool InheritsFrom(string capabilityName)
        {
            if (capabilityName == null)
            {
                throw new ArgumentNullException("capabilityName");
            }
            return inheritedCapabilities.Contains(capabilityName);
        }

        /// <summary>
        /// Determines whether this capability <see cref="InheritsFrom(string)" /> the specified capability directly or indirectly.
        /// </summary>
        /// <param name="capabilityDescription">The capability description of the capability to check against.</param>
        /// <returns>
        /// <c>true</c> if the capability is inherited; otherwise, <c>false</c>.
        /// </returns>
        public bool InheritsFrom(ICapabilityDescriptionData capabilityDescription)
        {
            if (capabilityDescription == null)
            {
                throw new ArgumentNullException("capabilityDescription");
            }
            return InheritsFrom(capabilityDescription.Name);
        }

        /// <summary>
        /// Gets a value indicating whether this capability <see cref="Implements(string)" /> the specified capability directly or indirectly.
        /// </summary>
        /// <param name="capabilityName">Name of the capability parent.</param>
        /// <returns><c>true</c> if a parental relationship is found; otherwise, <c>false</c>.</returns>
        public bool Implements(string capabilityName)
        {
            if (capabilityName == null)
            {
                throw new ArgumentNullException("capabilityName");
            }
            // A capability implements itself as well as everything it inherits from.
            return (name == capabilityName) || InheritsFrom(capabilityName);
        }

        /// <summary>
        /// Gets a value indicating whether this capability <see cref="Implements(string)" /> the specified capability directly or indirectly.
        /// </summary>
        /// <param name="capabilityDescription">The capability description of the capability parent.</param>
        /// <returns><c>true</c> if a parental relationship is found; otherwise, <c>false</c>.</returns>
        public bool Implements(ICapabilityDescriptionData capabilityDescription)
        {
            if (capabilityDescription == null)
            {
                throw new ArgumentNullException("capabilityDescription");
            }
            return (name == capabilityDescription.Name) || InheritsFrom(capabilityDescription);
        }

        /// <summary>
        /// Gets a value indicating whether the capability is implemented as child by a machine object, by the machine objects specified capabilities directly or indirectly.
        /// </summary>
        /// <param name="machineObjectDescription">The machine object description.</param>
        /// <returns><c>true</c> if a parental relationship is found; otherwise, <c>false</c>.</returns>
        public bool ImplementedBy(IMachineObjectDescriptionData machineObjectDescription)
        {
            if (machineObjectDescription == null)
            {
                throw new ArgumentNullException("machineObjectDescription");
            }
            return machineObjectDescription.HasCapability(name);
        }

        string IParameterDescriptionContainer.DescriptionName
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("[CapabilityDescriptionData: name=");
            sb.Append(Name);
            sb.Append("]");
            return sb.ToString();
        }

        #region IXmlSerializable

        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            if (0 == schemaSet.Schemas("http://telbezo.ch/pal3/base/v1/").Count)
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            return new XmlQualifiedName("CapabilityDescriptionType", "http://telbezo.ch/pal3/api/v1/");
        }

        /// <summary>
        /// The reader must be on a CapabilityDescription start element; on return it is past that
        /// element's end tag.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            if (reader.NodeType != XmlNodeType.Element) throw new XmlException("Invalid no type, expected Element");
            if (reader.Name != "CapabilityDescription") throw new XmlException("Reader not positioned at a CapabilityDescription element.");

            if (!reader.MoveToAttribute("name")) throw new XmlException("missing name attribute");
            name = reader.ReadContentAsString();

            if (reader.MoveToAttribute("visibility")) visibility = (VisibilityLevels)reader.ReadContentAsInt();
            if (reader.MoveToAttribute("namespace")) ns = reader.ReadContentAsString();

            reader.MoveToElement();
            if (!reader.IsEmptyElement)
            {
                // A non-empty element must contain ParameterDescriptions before InheritsFrom, the
                // order WriteXml writes them.
                if (!reader.ReadToDescendant("ParameterDescriptions")) throw new XmlException("Missing ParameterDescriptions element.");

                if (!reader.IsEmptyElement)
                {
                    reader.Read();
                    while (reader.NodeType != XmlNodeType.EndElement)
                    {
                        // Each call is expected to consume one whole parameter element, otherwise
                        // this loop never reaches the end element.
                        var item = ParameterDescriptionXmlSerializer.ReadXml(reader);
                        parameterDescriptions.Add(item.Name, item);
                    }
                }

                if (reader.ReadToFollowing("InheritsFrom"))
                {
                    if (!reader.IsEmptyElement)
                    {
                        var hasCapability = reader.ReadToDescendant("Capability");
                        while (hasCapability)
                        {
                            inheritedCapabilities.Add(reader.ReadElementContentAsString());
                            // ReadElementContentAsString has already moved past the previous
                            // Capability, so this tests the next sibling.
                            hasCapability = reader.IsStartElement("Capability");
                        }
                    }
                    reader.Read();
                }
            }
            // Skips any remaining nodes up to the closing CapabilityDescription tag; running out
            // of input throws.
            while (reader.Name != "CapabilityDescription")
            {
                if (!reader.Read()) throw new XmlException("unexpected xml-structure!");
            }
            reader.ReadEndElement();
        }

        void IXmlSerializable.WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteStartAttribute("name");
            writer.WriteValue(name);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("visibility");
            writer.WriteValue((int)visibility);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("namespace");
            // A null namespace is written as an empty attribute and read back as an empty string,
            // not null.
            writer.WriteValue(ns ?? string.Empty);
            writer.WriteEndAttribute();

            writer.WriteStartElement("ParameterDescriptions");
            foreach (var item in parameterDescriptions.Values)
            {
                ParameterDescriptionXmlSerializer.WriteXml(writer, item);
            }
            writer.WriteEndElement();

            writer.WriteStartElement("InheritsFrom");
            foreach (var inheritedCapability in inheritedCapabilities)
            {
                writer.WriteStartElement("Capability");
                writer.WriteValue(inheritedCapability);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Perfomrs an implementation of the IXmlSerializable class (not in use).
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            return null;
        }
        #endregion

        static CapabilityDescriptionData()
        {
            // Built once per type, since creating an XmlSerializer is costly.
            XmlSerializer = XmlSerialization.GetXmlSerializer<CapabilityDescriptionData>();
        }
    }
}
