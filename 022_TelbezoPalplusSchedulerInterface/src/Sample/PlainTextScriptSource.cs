/*
 * Holds a script as text with an optional entry point, serialized as an entryPoint attribute plus
 * the text as element content. Null text is treated as empty throughout. A null script and an
 * empty one therefore hash to the same zero bytes and both report no hashable data.
 */
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// A script given as plain text.
    /// </summary>
    public class PlainTextScriptSource : IScriptSource
    {
        private PlainTextScriptSource()
        {
        }

        public PlainTextScriptSource(string data, string entryPoint)
        {
            Data = data;
            EntryPoint = entryPoint;
        }

        /// <summary>The script text.</summary>
        public string Data { get; private set; }

        public string EntryPoint { get; private set; }

        /// <summary>The script text as UTF-8 bytes.</summary>
        public byte[] GetHashableData()
        {
            return Encoding.UTF8.GetBytes(Data ?? string.Empty);
        }

        public bool ContainsHashableData()
        {
            return !string.IsNullOrEmpty(Data);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            EntryPoint = reader.GetAttribute("entryPoint");
            // Reading the content consumes the element, so the attribute is read first. An empty
            // element gives an empty string.
            Data = reader.ReadElementContentAsString();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (EntryPoint != null)
            {
                writer.WriteAttributeString("entryPoint", EntryPoint);
            }
            // Null text is written as empty, so it reads back as an empty string rather than null.
            writer.WriteString(Data ?? string.Empty);
        }
    }
}
