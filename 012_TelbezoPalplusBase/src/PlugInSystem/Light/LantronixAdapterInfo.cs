using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.Base.PlugInSystem.Light
{
    /// <summary>
    /// represents the configuration of the adapter, such as its name, IP, SubnetMask, etc.
    /// </summary>
    /// <remarks>
    /// If the object is instantiated via the @Link Telbezo.Palplus.Base.PlugInSystem.Light.LantronixAdapterInfo(string) constructor
    /// the value of AdapterId is equal to the passed argument. If the constructor without that argument is called, then a new unique identifier is assigned to the instance.
    /// </remarks>
    /// <seealso cref="PluginLightConstants"/> 
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot("LantronixAdapterInfo", Namespace = "http://vendor.example/pal3/api/v1/")]
    public class LantronixAdapterInfo : IXmlSerializable
    {
        /// <summary>
        /// Initializes a new instance of the @Link LantronixAdapterInfo class.
        /// Initializes AdapterId which is generated automatically. The AdapterId is a unique identifier and cannot be set externally.
        /// </summary>
        public LantronixAdapterInfo()
        {
            // Each instance built this way gets a fresh GUID as its identity, so two defaults
            // never compare equal even when every other field matches.
            AdapterId = System.Guid.NewGuid().ToString();
            Name = string.Empty;
            UseDHCP = false;
            Address = string.Empty;
            Port = PluginLightConstants.DefaultAdapterPort;
            SubnetMask = string.Empty;
            DefaultGateway = string.Empty;
            MacAddress = string.Empty;
            Info = string.Empty;
            MustBeConfigured = false;
        }

        /// <summary>
        /// Initializes a new instance of the @Link LantronixAdapterInfo class with the specified identifier.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"><paramref name="adapterId"/> is null.</exception>
        public LantronixAdapterInfo(string adapterId)
        {
            // An empty identifier is rejected as well, still reported as ArgumentNullException.
            // The other properties keep their type defaults (null strings, port 0), not the values
            // set by the parameterless constructor.
            if (string.IsNullOrEmpty(adapterId))
            {
                throw new ArgumentNullException("adapterId");
            }

            AdapterId = adapterId;
        }


        /// <summary>
        /// Gets the unique identifer of this adapter.
        /// </summary>
        public string AdapterId { get; private set; }

        /// <summary>
        /// Gets or sets the name of the adapter given by the User such as 'Comfort Switch Adapater' (is not unique) .
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Flag whether the adapter uses DHPC or not.
        /// </summary>
        public bool UseDHCP { get; set; }

        /// <summary>
        /// Gets or sets the adapter address as string.
        /// </summary>
        /// <example>
        /// <code>192.168.99.241</code>
        /// </example>
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the port number .
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets the Subnet Mask of a wifi net e.G <code>255.255.255.0</code>
        /// </summary>
        public string SubnetMask { get; set; }

        /// <summary>
        /// Gets or sets the Default Gateway for DHCP.
        /// </summary>
        public string DefaultGateway { get; set; }

        /// <summary>
        /// Gets or sets the MAC address of the adapter's Ethernet interface, e.G <code>00-20-4A-ED-C0-F8</code>.
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Gets or sets additional information as written on the adapter.
        /// </summary>
        public string Info { get; set; }

        public bool MustBeConfigured { get; set; }


        /// <summary>
        ///  Returns null; the schema is provided by <see cref="GenerateSchema"/>.
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Called by the XmlSchemaProvider attribute. The base schema is added only when its
        /// namespace is not in the set yet, so calling this more than once does not register it
        /// twice.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(Telbezo.Palplus.Base.XmlSerialization.PalPlusApiSchema);
            if (schemaSet.Schemas("http://vendor.example/pal3/base/v1/").Count == 0)
            {
                schemaSet.Add(Telbezo.Palplus.Base.XmlSerialization.PalPlusApiBaseSchema);
            }
            return new XmlQualifiedName("LantronixAdapterInfoType", "http://vendor.example/pal3/api/v1/");
        }

        /// <summary>
        /// Every attribute is required. A missing one throws XmlException, and fields read before
        /// it keep their new values, so the object can end up partly overwritten.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (!reader.MoveToAttribute("AdapterId"))
            {
                throw new XmlException("Missing AdapterId attribute.");
            }
            AdapterId = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("Name"))
            {
                throw new XmlException("Missing Name attribute.");
            }
            Name = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("UseDHCP"))
            {
                throw new XmlException("Missing UseDHCP attribute.");
            }
            UseDHCP = reader.ReadContentAsBoolean();

            if (!reader.MoveToAttribute("Address"))
            {
                throw new XmlException("Missing Address attribute.");
            }
            Address = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("Port"))
            {
                throw new XmlException("Missing Port attribute.");
            }
            Port = reader.ReadContentAsInt();

            if (!reader.MoveToAttribute("SubnetMask"))
            {
                throw new XmlException("Missing SubnetMask attribute.");
            }
            SubnetMask = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("DefaultGateway"))
            {
                throw new XmlException("Missing DefaultGateway attribute.");
            }
            DefaultGateway = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("MacAddress"))
            {
                throw new XmlException("Missing MacAddress attribute.");
            }
            MacAddress = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("Info"))
            {
                throw new XmlException("Missing Info attribute.");
            }
            Info = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("MustBeConfigured"))
            {
                throw new XmlException("Missing MustBeConfigured attribute.");
            }
            MustBeConfigured = reader.ReadContentAsBoolean();

            // Returns from the attributes to the element and steps past it. Any child content is
            // skipped, so the reader ends after this element's subtree.
            reader.MoveToElement();
            if (!reader.IsEmptyElement)
            {
                reader.Skip();
            }
            else
            {
                reader.Read();
            }
        }

        /// <summary>
        /// Writes attributes only, with the same names ReadXml expects. A null string property
        /// would fail inside WriteValue.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartAttribute("AdapterId");
            writer.WriteValue(AdapterId);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("Name");
            writer.WriteValue(Name);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("UseDHCP");
            writer.WriteValue(UseDHCP);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("Address");
            writer.WriteValue(Address);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("Port");
            writer.WriteValue(Port);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("SubnetMask");
            writer.WriteValue(SubnetMask);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("DefaultGateway");
            writer.WriteValue(DefaultGateway);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("MacAddress");
            writer.WriteValue(MacAddress);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("Info");
            writer.WriteValue(Info);
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("MustBeConfigured");
            writer.WriteValue(MustBeConfigured);
            writer.WriteEndAttribute();
        }

        /// <summary>
        /// Identity is AdapterId alone, so two adapters with the same id are equal and hash the
        /// same whatever their settings. AdapterId must not be null here.
        /// </summary>
        public override int GetHashCode()
        {
            return AdapterId.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            var other = obj as LantronixAdapterInfo;
            if (other == null)
            {
                return false;
            }

            return object.Equals(this.AdapterId, other.AdapterId); 

        }
    }
}
