using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Provides a description for a serial bus device. 
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot("PalBusDevice")]
    public class PalBusDeviceData : IXmlSerializable
    {
        internal PalBusDeviceData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PalBusDeviceData"/> class.
        /// </summary>
        /// <param name="firmwareVersion">The firmware version.</param>
        /// <param name="hardwareRevision">The hardware revision.</param>
        /// <param name="hardwareType">Type of the hardware.</param>
        /// <param name="machineObject">The machine object.</param>
        public PalBusDeviceData(uint firmwareVersion, uint hardwareRevision, string hardwareType, MachineObjectReference machineObject)
        {
            if (hardwareType == null) throw new ArgumentNullException("hardwareType");
            MachineObject = machineObject;
            FirmwareVersion = firmwareVersion;
            HardwareRevision = hardwareRevision;
            HardwareType = hardwareType;
        }

        /// <summary>
        /// Gets or sets the machine object.
        /// </summary>
        /// <value>The machine object.</value>
        public MachineObjectReference MachineObject { get; set; }

        #region IPalBusDeviceInfo Members

        /// <summary>
        /// Gets the type of the hardware.
        /// </summary>
        /// <value>The type of the hardware.</value>
        public string HardwareType { get; private set; }

        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        /// <value>The firmware version.</value>
        public uint FirmwareVersion { get; private set; }

        /// <summary>
        /// Gets the hardware revision.
        /// </summary>
        /// <value>The hardware revision.</value>
        public uint HardwareRevision { get; private set; }

        #endregion

#region IXmlSerialization
        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            // Throws XmlException when a required attribute is missing.
            reader.MoveToRequiredAttribute("hardwareType");
            HardwareType = reader.ReadContentAsString();
            
            reader.MoveToRequiredAttribute("hardwareRevision");
            // Values are read as int and cast, so a negative number in the XML wraps to a large
            // uint.
            HardwareRevision = (uint) reader.ReadContentAsInt();

            reader.MoveToRequiredAttribute("firmwareVersion");
            FirmwareVersion = (uint) reader.ReadContentAsInt();

            if (reader.MoveToAttribute("machineObject"))
            MachineObject = MachineObjectReference.FromAddress(new Uri(reader.ReadContentAsString()));

            reader.MoveToElement();

            // The whole element is consumed here, whether it is empty or has content.
            reader.Skip();
        }

        /// <summary>
        /// MachineObject is optional and written only when set; ReadXml treats it the same way.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("hardwareType", HardwareType);

            writer.WriteStartAttribute("hardwareRevision");
            writer.WriteValue(HardwareRevision); //writer.WriteValue(UInt32) doesn't exist (therefore long)
            writer.WriteEndAttribute();

            writer.WriteStartAttribute("firmwareVersion");
            writer.WriteValue(FirmwareVersion);
            writer.WriteEndAttribute();

            if (MachineObject != null)
            {
                writer.WriteAttributeString("machineObject", MachineObject.Address.ToString());
            }
        }
        public XmlSchema GetSchema()
        {
            return null;
        }
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            if (0 == schemaSet.Schemas("http://telbezo.ch/pal3/base/v1/").Count)
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            
            return new XmlQualifiedName("PalBusDeviceType", "http://telbezo.ch/pal3/api/v1/");
        }
#endregion
    }
}
