/*
 * Contract that builds a configuration object from a parent, a context and an XML section node.
 */
using System.Xml;

namespace Telbezo.Palplus.Base
{
    public interface IConfigurationSectionHandler
    {
        object Create(object parent, object configContext, XmlNode section);
    }
}
