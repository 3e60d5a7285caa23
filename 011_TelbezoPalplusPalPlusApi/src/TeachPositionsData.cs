/*
 * Holds two lists of Vector teach points, one per robot head, and converts them to and from XML.
 * Callers read the points through the two properties or through the indexer keyed by
 * RobotResources. WriteXml writes a left-head element and then a right-head element, each holding
 * the Vector entries. ReadXml reads that layout back and appends to the lists. GenerateSchema
 * names the schema type that describes the element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary> Data wrapper for the teach positions of the left and right robot head.
    /// </summary>
    [XmlSchemaProvider("GenerateSchema")]
    [XmlRoot("TeachPositions", Namespace = "http://vendor.example/pal3/api/v1/")]
    public sealed class TeachPositionsData : IXmlSerializable
    {
        private readonly List<Vector> _teachPointsLeftHead = new List<Vector>();
        private readonly List<Vector> _teachPointsRightHead = new List<Vector>();

        private TeachPositionsData()
        { }

        public TeachPositionsData(IEnumerable<Vector> leftHead, IEnumerable<Vector> rightHead)
        {
            // ToList copies the input, so later changes to the source sequences do not reach this
            // object. A null sequence makes ToList throw ArgumentNullException.
            _teachPointsLeftHead = leftHead.ToList();
            _teachPointsRightHead = rightHead.ToList();
        }

        /// <summary>
        /// Current TeachPoints for <paramref name="robotResource"/>.
        /// </summary>
        public IEnumerable<Vector> this[RobotResources robotResource]
        {
            get
            {
                switch (robotResource)
                {
                    case RobotResources.LeftHead:
                        return TeachPointsLeftHead;
                    case RobotResources.RightHead:
                        return TeachPointsRightHead;
                    default:
                        throw new ArgumentException(string.Format("No teach positions available for {0}", robotResource));
                }

            }
        }

        public IEnumerable<Vector> TeachPointsLeftHead
        {
            get { return _teachPointsLeftHead; }
        }

        public IEnumerable<Vector> TeachPointsRightHead
        {
            get { return _teachPointsRightHead; }
        }

        public static TeachPositionsData Empty
        {
            get { return new TeachPositionsData(Enumerable.Empty<Vector>(), Enumerable.Empty<Vector>()); }
        }

        #region IXmlSerializable Members:

        /// <summary> inherited from the IXmlSerializable interface. Only to satisfy the interface requirements and must not (presently) be used </summary>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Position on the wrapper element and note whether it is self-closing before
            // ReadStartElement consumes it. An empty wrapper adds no points and has no end tag to
            // read.
            reader.MoveToContent();
            var isEmptyWrapper = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmptyWrapper)
            {
                return;
            }
            reader.MoveToContent();
            // Both head elements are optional, but left must come before right. Names are compared
            // with reader.Name, which includes any prefix.
            if (reader.NodeType == XmlNodeType.Element && reader.Name == "TeachPositionsLeftHead")
            {
                if (!reader.IsEmptyElement)
                {
                    reader.ReadToDescendant("Vector");
                    // The loop depends on Vector.FromXml moving the reader past each Vector
                    // element. It stops at the first node that is not a Vector element, normally
                    // the head's end tag.
                    while (reader.NodeType == XmlNodeType.Element && reader.Name == "Vector")
                    {
                        var teachPoint = Vector.FromXml(reader);
                        _teachPointsLeftHead.Add(teachPoint);
                    }
                }
                // Consumes the head's end tag, or the whole element when it is self-closing, as
                // WriteXml writes it for an empty list.
                reader.Read();
            }
            if (reader.NodeType == XmlNodeType.Element && reader.Name == "TeachPositionsRightHead")
            {
                if (!reader.IsEmptyElement)
                {
                    reader.ReadToDescendant("Vector");
                    while (reader.NodeType == XmlNodeType.Element && reader.Name == "Vector")
                    {
                        var teachPoint = Vector.FromXml(reader);
                        _teachPointsRightHead.Add(teachPoint);
                    }
                }
                reader.Read();
            }
            // Reads the wrapper's end tag. ReadEndElement throws XmlException if any other node,
            // such as an unknown child element, is still there.
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            // Both head elements are written even for empty lists. The wrapper element is left to
            // the serializer that calls this method.
            writer.WriteStartElement("TeachPositionsLeftHead");
            foreach (var teachPoint in TeachPointsLeftHead)
            {
                Vector.ToXml(writer, teachPoint, "http://vendor.example/pal3/api/v1/");
            }
            writer.WriteEndElement();
            writer.WriteStartElement("TeachPositionsRightHead");
            foreach (var teachPoint in TeachPointsRightHead)
            {
                Vector.ToXml(writer, teachPoint, "http://vendor.example/pal3/api/v1/");
            }
            writer.WriteEndElement();
        }


        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            // The base schema is added only when the set holds no schema for the base namespace
            // yet, so repeated calls do not add it twice.
            if (schemaSet.Schemas("http://vendor.example/pal3/base/v1/").Count == 0)
            {
                schemaSet.Add(XmlSerialization.PalPlusApiBaseSchema);
            }
            return new XmlQualifiedName("TeachPositionsType", "http://vendor.example/pal3/api/v1/");
        }

        #endregion IXmlSerializable Members
    }
}
