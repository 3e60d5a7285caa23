using System;
using System.Xml;

namespace Telbezo.Palplus.Base.Mathematics
{
    /// <summary>
    /// An axis-aligned box: its origin corner and its extents (width along X, depth along Y,
    /// height along Z). The extents carry the unit of the origin.
    /// </summary>
    public struct Cuboid : IEquatable<Cuboid>, IComparable<Cuboid>
    {
        private readonly Vector origin;
        private readonly Vector extents;

        public Cuboid(Vector origin, Vector extents)
        {
            this.origin = origin;
            this.extents = extents;
        }

        /// <summary>
        /// Creates a cuboid from its origin and its width, depth and height in SI units.
        /// </summary>
        public Cuboid(Vector origin, double width, double depth, double height)
            : this(origin, new Vector(new Vector(width, depth, height), origin.UnitX))
        {
        }

        public Vector Origin
        {
            get { return origin; }
        }

        public Vector Extents
        {
            get { return extents; }
        }

        /// <summary>Extent along X, in SI units.</summary>
        public double Width
        {
            get { return extents.X; }
        }

        /// <summary>Extent along Y, in SI units.</summary>
        public double Depth
        {
            get { return extents.Y; }
        }

        /// <summary>Extent along Z, in SI units.</summary>
        public double Height
        {
            get { return extents.Z; }
        }

        public bool Equals(Cuboid other)
        {
            return origin == other.origin && extents == other.extents;
        }

        public override bool Equals(object obj)
        {
            return obj is Cuboid && Equals((Cuboid)obj);
        }

        public override int GetHashCode()
        {
            return origin.GetHashCode() ^ (extents.GetHashCode() * 397);
        }

        /// <summary>
        /// Orders by origin first, then by extents, as Vector orders.
        /// </summary>
        public int CompareTo(Cuboid other)
        {
            int result = origin.CompareTo(other.origin);
            return result != 0 ? result : extents.CompareTo(other.extents);
        }

        public override string ToString()
        {
            return "[Cuboid origin=" + origin + ", extents=" + extents + "]";
        }

        /// <summary>
        /// Reads a cuboid element written by ToXml. The reader is left on the node after it.
        /// </summary>
        public static Cuboid FromXml(XmlReader reader)
        {
            reader.ReadStartElement();
            reader.MoveToContent();
            Vector origin = Vector.FromXml(reader);
            reader.MoveToContent();
            Vector extents = Vector.FromXml(reader);
            reader.MoveToContent();
            reader.ReadEndElement();
            return new Cuboid(origin, extents);
        }

        /// <summary>
        /// Writes a Cuboid element with an Origin and an Extents vector element.
        /// </summary>
        public static void ToXml(XmlWriter writer, Cuboid cuboid, string namespaceUri)
        {
            writer.WriteStartElement("Cuboid", namespaceUri);
            writer.WriteStartElement("Origin", namespaceUri);
            cuboid.Origin.WriteXml(writer);
            writer.WriteEndElement();
            writer.WriteStartElement("Extents", namespaceUri);
            cuboid.Extents.WriteXml(writer);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
}
