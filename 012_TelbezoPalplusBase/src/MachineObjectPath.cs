/*
 * Holds a dotted object path that begins with "pal." and has value semantics, with equality and
 * ordering comparing the path string. The FromPath factories are the public ways to build one, and
 * PathElements strips the prefix and splits on dots. XML serialization stores the path in a
 * "value" attribute, with the schema type supplied by GenerateSchema.
 */
namespace Telbezo.Palplus.Base
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    
    [XmlRoot("MachineObjectPath", Namespace="http://api.example/pal3/api/v1/")]
    [XmlSchemaProvider("GenerateSchema")]
    public sealed class MachineObjectPath : IComparable<MachineObjectPath>, IEquatable<MachineObjectPath>, IXmlSerializable
    {
        /// <summary>
        /// None holds a null path: PathElements is empty, and ToString and ToEscapedString return
        /// null.
        /// </summary>
        public static readonly MachineObjectPath None = new MachineObjectPath(null);

        private string path;
        
        private MachineObjectPath(string path)
        {
            // private constructor prevents initialization with null
            this.path = path;
        }

        public static MachineObjectPath FromPath(IEnumerable<string> elements)
        {
            if (elements == null)
            {
                throw new ArgumentNullException("elements");
            }

            var elemArray = elements.ToArray();

            // For ["a", "b"] this gives "pal.a.b"; ["pal", "x"] already has the prefix and stays
            // "pal.x"; an empty sequence gives "pal.".
            string path = string.Join(".", elemArray);
            if (!path.StartsWith("pal."))
            {
                path = "pal." + path;
            }

            return new MachineObjectPath(path);
        }

        public static MachineObjectPath FromPath(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }

            // Four characters is the prefix itself, so "pal." is the shortest accepted path;
            // shorter input fails here, before the prefix check.
            if (path.Length < 4)
            {
                throw new ArgumentException("Invalid path specified.");
            }
            
            if (!path.StartsWith("pal."))
            {
                throw new ArgumentException("Invalid path prefix.");
            }
            
            return new MachineObjectPath(path);
        }

        public IEnumerable<string> PathElements
        {
            get
            {
                if (path == null)
                {
                    return new string[0];
                }
                
                // Relies on the four-character prefix; for "pal." alone this yields one empty
                // element.
                return path
                    .Substring(4) // remove "pal." from beginning
                    .Split('.');
            }
        }

        public int CompareTo(MachineObjectPath other)
        {
            // string.Compare is culture-sensitive and orders a null path before any non-null one.
            return string.Compare(this.path, other.path);
        }

        public bool Equals(MachineObjectPath other)
        {
            // string.Equals is ordinal, and two null paths count as equal.
            return other != null && string.Equals(this.path, other.path);
        }

        public override bool Equals(object other)
        {
            return this.Equals(other as MachineObjectPath);
        }

        public override int GetHashCode()
        {
            if (this.path == null)
            {
                return base.GetHashCode();
            }

            return this.path.GetHashCode();
        }

        public string ToEscapedString()
        {
            if (this.path != null)
            {
                // Only spaces are escaped; other characters pass through unchanged.
                return this.path.Replace(" ", "%20");
            }

            return null;
        }

        public override string ToString()
        {
            return this.path;
        }

        public XmlSchema GetSchema()
        {
            // Returning null is the IXmlSerializable convention; the schema comes from
            // GenerateSchema through the XmlSchemaProvider attribute.
            return null;
        }

        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            schemaSet.Add(XmlSerialization.PalPlusApiSchema);
            return new XmlQualifiedName(typeof(MachineObjectPath).Name + "ParameterType", "http://api.example/pal3/api/v1/");
        }

        public void ReadXml(XmlReader reader)
        {
            if(!reader.MoveToAttribute("value"))
            {
                throw new XmlException("missing attribute 'value'");
            }

            this.path = reader.ReadContentAsString();
            // After reading the attribute, the reader returns to the element and skips past it, so
            // the serializer continues at the next node.
            reader.MoveToElement();
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            writer.WriteAttributeString("value", this.path);
        }
    }
}
