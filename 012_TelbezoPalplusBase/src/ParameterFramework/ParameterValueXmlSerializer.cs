using System;
using System.Linq;
using System.Xml;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Utility class to read parameter values from xml and write parameter values to xml.
    /// </summary>
    public class ParameterValueXmlSerializer
    {
        /// <summary>
        /// Reads a value element.
        /// </summary>
        /// <param name="reader">The <see cref="XmlReader"/>.</param>
        /// <returns>The value of type <see cref="double"/>, <see cref="int"/> or <see cref="float"/>
        /// or <see cref="Quantity"/> or <see cref="Vector"/>.</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="reader"/> is <c>null</c>.</exception>
        /// <exception cref="XmlException">If <paramref name="reader"/> is not positioned at an elemnt node.
        /// or the element node is not one of: <c>Vector</c>, <c>Quantity</c>, <c>Double</c>, <c>Int</c>, <c>Float</c>, <c>String</c>, <c>Boolean</c>, <c>DateTime</c>,
        /// or the element node is a <c>Vector</c> node with an elmeent missing.</exception>
        public static Object ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            if (reader.NodeType != XmlNodeType.Element)
            {
                throw new XmlException("XmlReader is not positioned at a start element.");
            }

            // Each branch consumes the whole element, so on return the reader is positioned after
            // its end tag. Matching uses the element name only, and the namespace written by the
            // typed WriteXml overloads is not checked.
            if (reader.Name == "Quantity") // quantity
            {
                reader.MoveToRequiredAttribute("displayUnit");
                Unit unit = UnitPool.GetUnit(reader.ReadContentAsString());
                // ReadContentAsString left the reader on the attribute, and element content can
                // only be read from the element node itself.
                reader.MoveToElement();
                // The element text holds the value in SI units. It is converted back to the
                // display unit, so the returned Quantity carries the unit it was saved with. For
                // example, 2.5 in a unit worth 1000 SI units is stored as 2500 and read back as
                // 2.5.
                var siValue = reader.ReadElementContentAsDouble();
                return new Quantity(unit.ConvertFromSI(siValue), unit); // store in the unit used for display
            }
            if (reader.Name == "Vector")    // vector
            {
                // All unit attributes are read before ReadSubtree because once the subtree is
                // consumed the reader no longer sits on the Vector start element.
                string unitAttr = reader.GetAttribute("displayUnit");
                string unitAttrX = reader.GetAttribute("displayUnitX");
                string unitAttrY = reader.GetAttribute("displayUnitY");
                string unitAttrZ = reader.GetAttribute("displayUnitZ");
                double x;
                double y;
                double z;
                using (XmlReader subTreeReader = reader.ReadSubtree())
                {
                    // This moves from the Vector element to its Value child, which carries the
                    // components as x, y and z attributes.
                    subTreeReader.ReadToDescendant("Value");
                    subTreeReader.MoveToRequiredAttribute("x");
                    // Unlike Quantity content, the components are passed to the Vector as read,
                    // with no SI conversion in this method.
                    x = subTreeReader.ReadContentAsDouble();
                    subTreeReader.MoveToRequiredAttribute("y");
                    y = subTreeReader.ReadContentAsDouble();
                    subTreeReader.MoveToRequiredAttribute("z");
                    z = subTreeReader.ReadContentAsDouble();
                    subTreeReader.Close();
                }
                // Closing the subtree reader leaves the outer reader on the Vector end element.
                // Reading it here means the reader ends after the whole Vector, as it does for the
                // other types.
                reader.ReadEndElement();
                // A uniform displayUnit takes precedence, and any per-axis attributes are ignored
                // when it is present.
                if (unitAttr != null) // uniform
                {
                    Unit unit = UnitPool.GetUnit(unitAttr);
                    return new Vector(x, y, z, unit);
                }
                // Per-axis units need all three attributes. With only one or two present, the read
                // fails below.
                if (unitAttrX != null && unitAttrY != null && unitAttrZ != null) // promiscuous
                {
                    Unit unitX = UnitPool.GetUnit(unitAttrX);
                    Unit unitY = UnitPool.GetUnit(unitAttrY);
                    Unit unitZ = UnitPool.GetUnit(unitAttrZ);
                    return new Vector(x, y, z, unitX, unitY, unitZ);
                }
                throw new XmlException("missing required attribute unit");
            }
            if (reader.Name == "Double")
            {
                return reader.ReadElementContentAsDouble();
            }
            if (reader.Name == "Int")
            {
                return reader.ReadElementContentAsInt();
            }
            if (reader.Name == "Float")
            {
                return reader.ReadElementContentAsFloat();
            }
            if (reader.Name == "String")
            {
                return reader.ReadElementContentAsString();
            }
            if (reader.Name == "Boolean")
            {
                return reader.ReadElementContentAsBoolean();
            }
            if (reader.Name == "DateTime")
            {
                return reader.ReadElementContentAsDateTime();
            }
            throw new XmlException(string.Format("XmlReader is positioned at an unsupported start element {0}.", reader.Name));
        }

        /// <summary>
        /// Writes a value to the <see cref="XmlWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The value.</param>
        /// <param name="type">The value type.</param>
        /// <exception cref="ArgumentNullException">If <paramref name="writer"/> or <paramref name="type"/> is <c>null</c>.</exception>
        /// <remarks>An unsupported <paramref name="type"/> is logged and written as an empty <c>String</c> element.</remarks>
        public static void WriteXml(XmlWriter writer, Type type, Object value)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            if (type == typeof(Quantity))
            {
                Quantity val = (Quantity)value;
                writer.WriteStartElement("Quantity");
                writer.WriteStartAttribute("displayUnit");
                writer.WriteValue(val.Unit == null ? string.Empty : val.Unit.UnitSymbol);
                writer.WriteEndAttribute();
                // The value is written in SI units while the attribute names the display unit, and
                // ReadXml converts back using that unit.
                writer.WriteValue(val.ValueSI);
                writer.WriteEndElement();
                return;
            }
            if (type == typeof(Vector))
            {
                Vector v = (Vector)value;
                writer.WriteStartElement("Vector");
                // The attribute set chosen here must match ReadXml: either one displayUnit or all
                // three per-axis attributes.
                if (!v.IsPromiscuous)
                {
                    writer.WriteStartAttribute("displayUnit");
                    writer.WriteValue(v.Unit == null ? string.Empty : v.Unit.UnitSymbol);
                    writer.WriteEndAttribute();
                }
                else
                {
                    writer.WriteStartAttribute("displayUnitX");
                    writer.WriteValue(v.UnitX == null ? string.Empty : v.UnitX.UnitSymbol);
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("displayUnitY");
                    writer.WriteValue(v.UnitY == null ? string.Empty : v.UnitY.UnitSymbol);
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("displayUnitZ");
                    writer.WriteValue(v.UnitZ == null ? string.Empty : v.UnitZ.UnitSymbol);
                    writer.WriteEndAttribute();
                }
                writer.WriteStartElement("Value");
                writer.WriteStartAttribute("x");
                // Components are written as X, Y and Z return them, without the SI conversion used
                // for Quantity values.
                writer.WriteValue(v.X);
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("y");
                writer.WriteValue(v.Y);
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("z");
                writer.WriteValue(v.Z);
                writer.WriteEndAttribute();
                writer.WriteEndElement();
                writer.WriteEndElement();
                return;
            }

            if (type == typeof(double))
            {
                writer.WriteStartElement("Double");
                writer.WriteValue(value);
                writer.WriteEndElement();
                return;
            }
            if (type == typeof(int))
            {
                writer.WriteStartElement("Int");
                writer.WriteValue(value);
                writer.WriteEndElement();
                return;
            }
            if (type == typeof(float))
            {
                writer.WriteStartElement("Float");
                writer.WriteValue(value);
                writer.WriteEndElement();
                return;
            }
            if (type == typeof(string))
            {
                writer.WriteStartElement("String");
                // A null string is written as an empty element, so it reads back as an empty
                // string, not null.
                writer.WriteValue(value == null ? string.Empty : value);
                writer.WriteEndElement();
                return;
            }
            if (type == typeof(bool))
            {
                writer.WriteStartElement("Boolean");
                writer.WriteValue(value);
                writer.WriteEndElement();
                return;
            }
            if (type == typeof(DateTime))
            {
                writer.WriteStartElement("DateTime");
                writer.WriteValue(value);
                writer.WriteEndElement();
                return;
            }
            // Unsupported types still produce an empty String element, which ReadXml returns as an
            // empty string.
            try
            {
                logger.Error("The type {0} is not supported by this serializer.", type);
                writer.WriteStartElement("String");
                writer.WriteValue(string.Empty);
                writer.WriteEndElement();
                // This exception is caught just below, so the method returns normally and the
                // catch logs it with its stack trace. Any exception from the writer calls above is
                // also caught and logged rather than rethrown.
                throw new XmlException(string.Format("The type {0} is not supported by this serializer.", type));
            }
            catch (Exception ex)
            {
                logger.ErrorException(string.Format("The type {0} is not supported by this serializer.", type), ex);
            }
        }

        // value type specific methods to write values;


        /// <summary>
        /// Writes a <see cref="double"/> value to the <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The <see cref="double"/> value.</param>
        public static void WriteXml(XmlWriter writer, double value)
        {
            // Unlike the type-based WriteXml, these overloads put the element in a namespace.
            writer.WriteStartElement("Double", "http://vendor.example/pal3/api/v1/");
            writer.WriteValue(value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a <see cref="int"/> value to the <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The <see cref="int"/> value.</param>
        public static void WriteXml(XmlWriter writer, int value)
        {
            writer.WriteStartElement("Int", "http://vendor.example/pal3/api/v1/");
            writer.WriteValue(value);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Writes a <see cref="float"/> value to the <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The <see cref="float"/> value.</param>
        public static void WriteXml(XmlWriter writer, float value)
        {
            writer.WriteStartElement("Float", "http://vendor.example/pal3/api/v1/");
            writer.WriteValue(value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a <see cref="DateTime"/> value to the <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The <see cref="DateTime"/> value.</param>
        public static void WriteXml(XmlWriter writer, DateTime value)
        {
            writer.WriteStartElement("DateTime", "http://vendor.example/pal3/api/v1/");
            writer.WriteValue(value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a <see cref="bool"/> value to the <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The <see cref="bool"/> value.</param>
        public static void WriteXml(XmlWriter writer, bool value)
        {
            writer.WriteStartElement("Boolean", "http://vendor.example/pal3/api/v1/");
            writer.WriteValue(value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a <see cref="string"/> value to the <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The <see cref="string"/> value.</param>
        public static void WriteXml(XmlWriter writer, string value)
        {
            writer.WriteStartElement("String", "http://vendor.example/pal3/api/v1/");
            writer.WriteValue(value);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Writes a <see cref="Quantity"/> value to the <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="value">The <see cref="Quantity"/> value.</param>
        public static void WriteXml(XmlWriter writer, Quantity value)
        {
            // This uses the same layout as the Quantity branch of the type-based WriteXml, with
            // the value in SI units, but places the element in the namespace.
            writer.WriteStartElement("Quantity", "http://vendor.example/pal3/api/v1/");
            writer.WriteStartAttribute("displayUnit");
            writer.WriteValue(value.Unit == null ? string.Empty : value.Unit.UnitSymbol);
            writer.WriteEndAttribute();
            writer.WriteValue(value.ValueSI);
            writer.WriteEndElement();
        }

        private static readonly NLog.Logger logger = NLog.LogManager.GetLogger(typeof(ParameterValueXmlSerializer).FullName);
    }
}
