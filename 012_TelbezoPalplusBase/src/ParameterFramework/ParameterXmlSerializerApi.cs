/*
 * Writes parameters under a fixed API namespace URI by calling the base WriteXml with it, and
 * inherits reading unchanged.
 */
using System.Xml;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    public class ParameterXmlSerializerApi : ParameterXmlSerializer
    {
        public void WriteXml(XmlWriter writer, IParameter parameter)
        {
            WriteXml(writer,parameter, "http://telbezo.example/pal3/api/v1/");
        }
    }
}
