using System.Xml;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Helpers for reading XML.
    /// </summary>
    public static class XmlReaderExtensions
    {
        /// <summary>
        /// Moves the reader to the named attribute of the current element.
        /// </summary>
        /// <exception cref="XmlException">The element has no such attribute.</exception>
        public static void MoveToRequiredAttribute(this XmlReader reader, string name)
        {
            if (!reader.MoveToAttribute(name))
            {
                throw new XmlException("missing required attribute " + name);
            }
        }
    }
}
