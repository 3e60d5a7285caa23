/*
 * Writes parameters under a fixed object-store namespace URI through the base WriteXml, and
 * inherits ReadXml unchanged.
 */
using System.Xml;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    public class ParameterXmlSerializerObjectStore : ParameterXmlSerializer
    {
        public void WriteXml(XmlWriter writer, IParameter parameter)
        {
            WriteXml(writer, parameter, "http://telbezo.example/pal3/objectstore/v1/");
        }
    }
}
