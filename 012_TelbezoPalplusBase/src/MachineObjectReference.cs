namespace Telbezo.Palplus.Base
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Refers to machine objects in one of three ways:
    /// <list type="bullet">
    /// <item>an object reference names one machine object by its description name and object
    /// name, and by its object id when known (then it is unique);</item>
    /// <item>a description reference names all objects of one machine object description;</item>
    /// <item>a capability reference names all objects whose description has a capability.</item>
    /// </list>
    /// Its address is a "pal://localhost/..." uri that FromAddress reads back:
    /// "pal://localhost/object?description=D&amp;name=N&amp;id=G", "pal://localhost/description?name=D"
    /// or "pal://localhost/capability?name=C". In XML the reference is an element whose attributes
    /// are descriptionName, name, objectId and capabilityName.
    /// </summary>
    [XmlRoot("Reference", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    [XmlSchemaProvider("GenerateSchema")]
    public sealed class MachineObjectReference : IComparable<MachineObjectReference>, IComparable, IEquatable<MachineObjectReference>, IXmlSerializable
    {
        private const string Scheme = "pal";
        private const string Host = "localhost";
        private const string ObjectKind = "object";
        private const string DescriptionKind = "description";
        private const string CapabilityKind = "capability";

        private string descriptionName;
        private string objectName;
        private string capabilityName;
        private Guid objectId;

        /// <summary>
        /// Used by XML serialization only.
        /// </summary>
        private MachineObjectReference()
        {
        }

        private MachineObjectReference(string descriptionName, string objectName, Guid objectId, string capabilityName)
        {
            this.descriptionName = descriptionName;
            this.objectName = objectName;
            this.objectId = objectId;
            this.capabilityName = capabilityName;
        }

        #region factories

        /// <summary>
        /// A reference to all machine objects of the named description.
        /// </summary>
        public static MachineObjectReference FromDescription(string descriptionName)
        {
            if (string.IsNullOrEmpty(descriptionName))
            {
                throw new ArgumentNullException("descriptionName");
            }
            return new MachineObjectReference(descriptionName, null, Guid.Empty, null);
        }

        /// <summary>
        /// A reference to all machine objects whose description has the named capability.
        /// </summary>
        public static MachineObjectReference FromCapability(string capabilityName)
        {
            if (string.IsNullOrEmpty(capabilityName))
            {
                throw new ArgumentNullException("capabilityName");
            }
            return new MachineObjectReference(null, null, Guid.Empty, capabilityName);
        }

        /// <summary>
        /// A reference to one machine object by its description name and name; its id is not known.
        /// </summary>
        public static MachineObjectReference FromObject(string descriptionName, string objectName)
        {
            return FromObject(descriptionName, objectName, Guid.Empty);
        }

        /// <summary>
        /// A reference to one machine object; with an id other than Guid.Empty it is unique.
        /// </summary>
        public static MachineObjectReference FromObject(string descriptionName, string objectName, Guid objectId)
        {
            if (string.IsNullOrEmpty(objectName) && objectId == Guid.Empty)
            {
                throw new ArgumentException("An object reference needs an object name or an object id.");
            }
            return new MachineObjectReference(descriptionName, objectName, objectId, null);
        }

        /// <summary>
        /// Reads a reference from its <see cref="Address"/>.
        /// </summary>
        /// <exception cref="ArgumentException">The uri is no machine object address.</exception>
        public static MachineObjectReference FromAddress(Uri address)
        {
            if (address == null)
            {
                throw new ArgumentNullException("address");
            }
            if (!address.IsAbsoluteUri || !string.Equals(address.Scheme, Scheme, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid machine object address: " + address, "address");
            }

            var query = ParseQuery(address.Query);
            string kind = address.AbsolutePath.Trim('/');
            string name;
            query.TryGetValue("name", out name);

            if (string.Equals(kind, DescriptionKind, StringComparison.OrdinalIgnoreCase))
            {
                return FromDescription(name);
            }
            if (string.Equals(kind, CapabilityKind, StringComparison.OrdinalIgnoreCase))
            {
                return FromCapability(name);
            }
            if (string.Equals(kind, ObjectKind, StringComparison.OrdinalIgnoreCase))
            {
                string description;
                string id;
                query.TryGetValue("description", out description);
                query.TryGetValue("id", out id);
                return FromObject(description, name, string.IsNullOrEmpty(id) ? Guid.Empty : new Guid(id));
            }
            throw new ArgumentException("Invalid machine object address: " + address, "address");
        }

        /// <summary>
        /// Turns a description name into the type name it stands for, by removing a trailing
        /// "Description" ("ToolGripperDescription" gives "ToolGripper"). Other names are returned
        /// as they are.
        /// </summary>
        public static string ToTypeName(string name)
        {
            const string suffix = "Description";
            if (name != null && name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.Ordinal))
            {
                return name.Substring(0, name.Length - suffix.Length);
            }
            return name;
        }

        #endregion

        #region properties

        /// <summary>The id of the referenced object; Guid.Empty when not known.</summary>
        public Guid ObjectId
        {
            get { return objectId; }
        }

        /// <summary>The name of the referenced object; null for description and capability references.</summary>
        public string ObjectName
        {
            get { return objectName; }
        }

        /// <summary>The machine object description name; for a capability reference its capability name.</summary>
        public string DescriptionName
        {
            get { return descriptionName ?? capabilityName; }
        }

        /// <summary>The capability name of a capability reference, otherwise null.</summary>
        public string CapabilityName
        {
            get { return capabilityName; }
        }

        public bool IsCapabilityReference
        {
            get { return capabilityName != null; }
        }

        public bool IsObjectReference
        {
            get { return capabilityName == null && (objectName != null || objectId != Guid.Empty); }
        }

        /// <summary>True for a description or a capability reference: it names no single object.</summary>
        public bool IsDescriptionReference
        {
            get { return !IsObjectReference; }
        }

        /// <summary>True when the reference names exactly one object by its id.</summary>
        public bool IsUniqueReference
        {
            get { return objectId != Guid.Empty; }
        }

        /// <summary>
        /// The address of the reference, a "pal://localhost/..." uri.
        /// </summary>
        public Uri Address
        {
            get
            {
                var builder = new StringBuilder();
                builder.Append(Scheme).Append("://").Append(Host).Append('/');
                if (IsCapabilityReference)
                {
                    builder.Append(CapabilityKind).Append("?name=").Append(Uri.EscapeDataString(capabilityName));
                }
                else if (IsDescriptionReference)
                {
                    builder.Append(DescriptionKind).Append("?name=").Append(Uri.EscapeDataString(descriptionName ?? string.Empty));
                }
                else
                {
                    builder.Append(ObjectKind);
                    char separator = '?';
                    if (descriptionName != null)
                    {
                        builder.Append(separator).Append("description=").Append(Uri.EscapeDataString(descriptionName));
                        separator = '&';
                    }
                    if (objectName != null)
                    {
                        builder.Append(separator).Append("name=").Append(Uri.EscapeDataString(objectName));
                        separator = '&';
                    }
                    if (objectId != Guid.Empty)
                    {
                        builder.Append(separator).Append("id=").Append(objectId.ToString("D"));
                    }
                }
                return new Uri(builder.ToString());
            }
        }

        #endregion

        #region comparison

        /// <summary>
        /// Two unique references are equal when their ids are. Other references are equal when
        /// they are of the same kind, have no id and the same names (ignoring case).
        /// </summary>
        public bool Equals(MachineObjectReference other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (IsUniqueReference || other.IsUniqueReference)
            {
                return objectId == other.objectId;
            }
            return SameName(descriptionName, other.descriptionName)
                   && SameName(objectName, other.objectName)
                   && SameName(capabilityName, other.capabilityName);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as MachineObjectReference);
        }

        public override int GetHashCode()
        {
            if (IsUniqueReference)
            {
                return objectId.GetHashCode();
            }
            return NameHash(descriptionName) ^ (NameHash(objectName) * 31) ^ (NameHash(capabilityName) * 961);
        }

        /// <summary>
        /// Orders by description name, object name, capability name, then id.
        /// </summary>
        public int CompareTo(MachineObjectReference other)
        {
            if (ReferenceEquals(other, null))
            {
                return 1;
            }
            if (Equals(other))
            {
                return 0;
            }
            int result = string.Compare(descriptionName, other.descriptionName, StringComparison.OrdinalIgnoreCase);
            if (result == 0)
            {
                result = string.Compare(objectName, other.objectName, StringComparison.OrdinalIgnoreCase);
            }
            if (result == 0)
            {
                result = string.Compare(capabilityName, other.capabilityName, StringComparison.OrdinalIgnoreCase);
            }
            if (result == 0)
            {
                result = objectId.CompareTo(other.objectId);
            }
            return result;
        }

        int IComparable.CompareTo(object obj)
        {
            if (obj != null && !(obj is MachineObjectReference))
            {
                throw new ArgumentException("obj is not a MachineObjectReference", "obj");
            }
            return CompareTo((MachineObjectReference)obj);
        }

        public static bool operator ==(MachineObjectReference left, MachineObjectReference right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(MachineObjectReference left, MachineObjectReference right)
        {
            return !(left == right);
        }

        public override string ToString()
        {
            if (IsCapabilityReference)
            {
                return "capability:" + capabilityName;
            }
            if (IsDescriptionReference)
            {
                return "description:" + descriptionName;
            }
            return objectName + " (" + descriptionName + (IsUniqueReference ? ", " + objectId : string.Empty) + ")";
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private static int NameHash(string name)
        {
            return name == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(name);
        }

        #endregion

        #region XML

        /// <summary>
        /// Reads a reference from the attributes of the element the reader is on; the reader is
        /// left on the next content node after that element.
        /// </summary>
        public static MachineObjectReference FromXml(XmlReader reader)
        {
            var reference = new MachineObjectReference();
            reference.ReadXml(reader);
            return reference;
        }

        /// <summary>
        /// Writes the reference as a Reference element.
        /// </summary>
        public static void ToXml(MachineObjectReference reference, XmlWriter writer, string namespaceUri)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            writer.WriteStartElement("Reference", namespaceUri);
            reference.WriteXml(writer);
            writer.WriteEndElement();
        }

        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            XmlSerialization.ApplyXmlSchemaSet(schemaSet);
            return new XmlQualifiedName("MachineObjectReferenceType", XmlSerialization.PalPlusApiNamespace);
        }

        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            descriptionName = reader.GetAttribute("descriptionName");
            objectName = reader.GetAttribute("name");
            capabilityName = reader.GetAttribute("capabilityName");
            string id = reader.GetAttribute("objectId");
            objectId = string.IsNullOrEmpty(id) ? Guid.Empty : new Guid(id);

            if (reader.IsEmptyElement)
            {
                reader.Read();
            }
            else
            {
                reader.Skip();
            }
            reader.MoveToContent();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (descriptionName != null)
            {
                writer.WriteAttributeString("descriptionName", descriptionName);
            }
            if (objectName != null)
            {
                writer.WriteAttributeString("name", objectName);
            }
            if (objectId != Guid.Empty)
            {
                writer.WriteAttributeString("objectId", objectId.ToString("D"));
            }
            if (capabilityName != null)
            {
                writer.WriteAttributeString("capabilityName", capabilityName);
            }
        }

        #endregion

        private static Dictionary<string, string> ParseQuery(string query)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int separator = part.IndexOf('=');
                string key = separator < 0 ? part : part.Substring(0, separator);
                string value = separator < 0 ? string.Empty : part.Substring(separator + 1);
                result[Uri.UnescapeDataString(key)] = Uri.UnescapeDataString(value.Replace('+', ' '));
            }
            return result;
        }
    }
}
