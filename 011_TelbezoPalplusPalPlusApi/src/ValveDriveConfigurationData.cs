/*
 * Carries a valve drive configuration as a file name, a byte block and a stated length, and maps
 * them to attributes of one XML element. WriteXml writes filename, dataLength and a base64 data
 * attribute. ReadXml reads them back in that order, uses dataLength to bound how many bytes are
 * decoded, and then skips the element.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary> Data wrapper for storage of the valve drive configuration<br />
    /// <list type="string">
    /// <item>file name </item>
    /// <item>data block</item>
    /// <item>data block length</item>
    /// </list>
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot("ValveDriveConfigurationType", Namespace = "http://vendor.example/pal3/api/v1/")]
    public class ValveDriveConfigurationData : IValveDriveConfigurationData, IXmlSerializable
    {
        public ValveDriveConfigurationData(string fileName, byte[] data, int dataLength)
        {
            FileName = fileName;
            // The array reference is kept as passed, and DataLength is stored independently of
            // data.Length.
            Data = data;
            DataLength = dataLength;
        }

        internal ValveDriveConfigurationData()
        {
            
        }

        public string FileName { get; private set; }
        public byte[] Data { get; private set; }
        public int DataLength { get; private set; }


        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            if (schemaSet.Schemas("http://vendor.example/pal3/base/v1/").Count == 0)
            {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }
            return new XmlQualifiedName("ValveDriveConfigurationType", "http://vendor.example/pal3/api/v1/");
        }

        #region IXmlSerializable Members

        /// <summary> inherited from the IXmlSerializable interface. Only to satisfy the interface requirements and must not (presently) be used 
        /// </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }
        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            if (!reader.MoveToAttribute("filename")) throw new XmlException("missing 'filename' attribute");
            FileName = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("dataLength")) throw new XmlException("missing 'dataLength' attribute");
            // dataLength is read before data because it sets how many bytes are decoded; a
            // negative value is rejected.
            var streamLength = reader.ReadContentAsInt();
            if (streamLength < 0) throw new XmlException("'dataLength' attribute must not be negative");
            DataLength = streamLength;

            if (!reader.MoveToAttribute("data")) throw new XmlException("missing 'data' attribute");
            this.Data = ReadBase64Content(reader, streamLength);
            // Return from the attribute to the element and skip it whole, so the reader ends after
            // this element.
            reader.MoveToElement();
            reader.Skip();
        }

        private static byte[] ReadBase64Content(XmlReader reader, int length)
        {
            using (var stream = new MemoryStream())
            {
                var buffer = new byte[4096];
                int read;
                // Decodes in chunks of at most 4096 bytes and stops once length bytes are read.
                // For length 10000, the reads ask for 4096, 4096 and 1808 bytes. Bytes in the
                // attribute beyond length are not read, and length 0 returns an empty array
                // without reading.
                while (stream.Length < length &&
                       (read = reader.ReadContentAsBase64(buffer, 0, (int)Math.Min(buffer.Length, length - stream.Length))) > 0)
                {
                    stream.Write(buffer, 0, read);
                }
                // A data attribute that runs out first makes ReadContentAsBase64 return 0 and ends
                // in this XmlException.
                if (stream.Length < length) throw new XmlException("'data' attribute is shorter than 'dataLength'");
                return stream.ToArray();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");

            writer.WriteStartAttribute("filename");
            writer.WriteValue(FileName);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("dataLength");
            writer.WriteValue(DataLength);
            writer.WriteEndAttribute();
            writer.WriteStartAttribute("data");
            // All of Data is written, whatever DataLength holds, and Data must not be null here.
            writer.WriteBase64(Data, 0, Data.Length);
            writer.WriteEndAttribute();
        }

        #endregion // IXmlSerializable Members
    }
}
