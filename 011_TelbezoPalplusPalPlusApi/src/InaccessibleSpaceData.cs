/*
 * Holds the owner reference and the cuboid of a space that cannot be entered, and converts them to
 * and from XML. ReadXml and WriteXml mirror each other: the owner travels as an absolute URI
 * attribute, and the cuboid travels as an Origin vector followed by an Extents vector.
 * GenerateSchema serves the XML type name in place of GetSchema.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// The definition of a inacclessibleSpace defined by owner and cuoboid
    /// </summary>
    [XmlRoot("InaccessibleSpace", Namespace = "http://telbezo.ch/pal3/api/v1/")]
    [XmlSchemaProvider("GenerateSchema")]
    public class InaccessibleSpaceData : IXmlSerializable
    {
        MachineObjectReference owner;

        Cuboid cuboid;

        /// <summary>
        /// Parameterless so the XML serializer can create an instance before ReadXml fills the
        /// fields.
        /// </summary>
        internal InaccessibleSpaceData()
        {
        }

        public InaccessibleSpaceData(MachineObjectReference owner, Cuboid cuboid)
        {
            // Only the owner is checked here; the cuboid is stored as given.
            if (owner == null) throw new ArgumentNullException("owner");
            this.owner = owner;
            this.cuboid = cuboid;
        }

        /// <summary>
        /// owner of the inaccessibleSpace
        /// </summary>
        public MachineObjectReference Owner
        {
            get { return owner; }
        }

        /// <summary>
        /// space where the inaccesibleSpace is located in. Origin = owners origin + server offset
        /// </summary>
        public Cuboid Cuboid
        {
            get { return cuboid; }
        }

        /// <summary>
        /// string with informations about owner, origin, width, deph and height
        /// </summary>
        /// <returns>Returns a string with informations about owner, origin, width, deph and height</returns>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("[InaccessibleSpaceData: ");
            sb.Append("owner=");
            sb.Append(owner);
            sb.Append(", cuboid=");
            sb.Append(cuboid);
            sb.Append(']');
            return sb.ToString();
        }

        /// <summary>
        /// The owner attribute must be present, but an empty value leaves owner unset instead of
        /// failing.
        /// </summary>
        void IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            if (!reader.MoveToAttribute("owner")) throw new XmlException("missing owner attribute");
            var ownerValue = reader.ReadContentAsString();
            // The value is parsed as an absolute URI, which is the form WriteXml emits through
            // AbsoluteUri.
            if (!string.IsNullOrEmpty(ownerValue)) owner = MachineObjectReference.FromAddress(new Uri(ownerValue));
            
            reader.ReadToDescendant("Origin");
            // The two vectors are read in the same order WriteXml writes them, first Origin and
            // then Extents.
            var origin = Vector.FromXml(reader);
            var extents = Vector.FromXml(reader);
            // Extents X, Y and Z are passed on in the order Width, Depth, Height, matching how
            // WriteXml packs them into the Extents vector.
            cuboid = new Cuboid(origin, extents.X, extents.Y, extents.Z);
            reader.Read();
        }

        void IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.WriteStartAttribute("owner");
            writer.WriteValue(owner.Address.AbsoluteUri);
            writer.WriteEndAttribute();
            writer.WriteStartElement("Origin", "http://telbezo.ch/pal3/api/v1/");
            cuboid.Origin.WriteXml(writer);
            writer.WriteEndElement();
            writer.WriteStartElement("Extents", "http://telbezo.ch/pal3/api/v1/");
            // Width goes into X, Depth into Y and Height into Z; ReadXml unpacks them in that
            // order.
            new Vector(cuboid.Width, cuboid.Depth, cuboid.Height).WriteXml(writer);
            writer.WriteEndElement();
        }
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            // The base schema is added only when no schema for the base namespace is already in
            // the set, so repeated calls do not register it twice.
            if (0 == schemaSet.Schemas("http://telbezo.ch/pal3/base/v1/").Count)
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            return new XmlQualifiedName("InaccessibleSpaceType", "http://telbezo.ch/pal3/api/v1/");
        }

        /// <summary>
        /// Returns null because the schema comes from GenerateSchema through the XmlSchemaProvider
        /// attribute.
        /// </summary>
        XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }
    }
}
