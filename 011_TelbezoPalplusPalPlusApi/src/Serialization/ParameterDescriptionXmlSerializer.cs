/*
 * Writes a parameter description as one XML element and reads such an element back into a
 * description of the matching generic type. Writing picks the type name from TypesByName, writes
 * scalar settings as attributes and composite values as child elements, then writes the
 * enumeration options and the property dependencies. Reading looks up the type name and calls
 * ReadTyped<T> for that type through reflection. ReadTyped fills a ParameterFactory<T> from
 * attributes and children, creates the description and adds the dependencies last. ToText and
 * FromText, like WriteValue and ReadValueElement, are matching halves, so a change to one side
 * must be mirrored in the other.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Writes a parameter description to XML and reads it back, for the description parts of
    /// machine configurations, activity descriptions and job descriptions.
    /// </summary>
    /// <remarks>
    /// One ParameterDescription element per description. The value type is given by the type
    /// attribute; simple values (int, float, double in SI units, bool, string, DateTime) are
    /// attributes, Vector, Cuboid and reference values are child elements Min, Max, Default and
    /// Increment. An Enumeration child lists the options, Dependency children the property
    /// dependencies.
    /// </remarks>
    public static class ParameterDescriptionXmlSerializer
    {
        private const string ElementName = "ParameterDescription";
        private const string ApiNamespace = "http://telbezo.ch/pal3/api/v1/";

        /// <summary>
        /// Used both ways: ReadXml looks a type up by its name, and WriteXml finds the name by its
        /// type. Each type must therefore appear only once. The entries are also the full set of
        /// value types that can be serialized.
        /// </summary>
        private static readonly Dictionary<string, Type> TypesByName = new Dictionary<string, Type>
        {
            { "Int", typeof(int) },
            { "Float", typeof(float) },
            { "Double", typeof(double) },
            { "Boolean", typeof(bool) },
            { "String", typeof(string) },
            { "DateTime", typeof(DateTime) },
            { "Position", typeof(Vector) },
            { "Cuboid", typeof(Cuboid) },
            { "Reference", typeof(MachineObjectReference) },
        };

        /// <summary>
        /// Writes the description as one element.
        /// </summary>
        public static void WriteXml(XmlWriter writer, IParameterDescription description)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }

            // An unsupported type yields the default pair, whose Key is null; that case is caught
            // just below.
            var typeName = TypesByName.FirstOrDefault(t => t.Value == description.ValueType).Key;
            if (typeName == null)
            {
                throw new InvalidOperationException("Parameter type " + description.ValueType + " not supported.");
            }

            writer.WriteStartElement(ElementName);
            writer.WriteAttributeString("type", typeName);
            writer.WriteAttributeString("name", description.Name);
            // Settings equal to their usual value are left out. ReadTyped then does not touch the
            // factory for them, so the factory's own default applies on reading.
            if (description.DisplayName != description.Name)
            {
                writer.WriteAttributeString("displayName", description.DisplayName);
            }
            if (description.Direction != ParameterDirection.Input)
            {
                writer.WriteAttributeString("direction", description.Direction.ToString());
            }
            writer.WriteAttributeString("accessLevel", description.AccessLevel.ToString());
            writer.WriteAttributeString("visibility", description.Visibility.ToString());
            if (description.Attributes != ParameterAttributes.None)
            {
                // The direction is carried by its own attribute.
                var attributes = description.Attributes & ~ParameterAttributes.OutputParameter;
                // Nothing may remain once OutputParameter is removed, for instance when it was the
                // only flag; the attribute is then omitted. Several flags are written as
                // comma-joined names by ToString, and Enum.Parse in ReadTyped reads that form
                // back.
                if (attributes != ParameterAttributes.None)
                {
                    writer.WriteAttributeString("attributes", attributes.ToString());
                }
            }
            if (description.HasUnit)
            {
                writer.WriteAttributeString("unit", description.Unit.UnitSymbol);
            }
            // int.MaxValue is treated as having no sort order and is not written.
            if (description.Sort != int.MaxValue)
            {
                writer.WriteAttributeString("sort", XmlConvert.ToString(description.Sort));
            }

            bool simple = IsSimpleType(description.ValueType);
            if (simple)
            {
                if (description.HasDefault)
                {
                    writer.WriteAttributeString("default", ToText(description.DefaultValue));
                }
                if (description.HasBounds)
                {
                    writer.WriteAttributeString("min", ToText(description.MinValue));
                    writer.WriteAttributeString("max", ToText(description.MaxValue));
                }
                // Increment is written only for int, float and double, and is written even when
                // the description has neither a default nor bounds.
                if (description.ValueType != typeof(bool) && description.ValueType != typeof(string) && description.ValueType != typeof(DateTime))
                {
                    writer.WriteAttributeString("increment", ToText(description.IncrementValue));
                }
            }
            else
            {
                // Composite values have no increment in the XML; on reading, Vector and Cuboid get
                // a zero increment instead.
                if (description.HasDefault)
                {
                    WriteValueElement(writer, "Default", description.DefaultValue);
                }
                if (description.HasBounds)
                {
                    WriteValueElement(writer, "Min", description.MinValue);
                    WriteValueElement(writer, "Max", description.MaxValue);
                }
            }

            var enumeration = description.EnumValues;
            if (description.IsEnumeration && enumeration != null)
            {
                writer.WriteStartElement("Enumeration");
                for (int i = 0; i < enumeration.Count; i++)
                {
                    writer.WriteStartElement("Option");
                    // XmlWriter needs attributes before any child content. A simple option
                    // therefore puts its value in an attribute, while a composite option writes
                    // its name first and its value as a child element after it.
                    if (simple)
                    {
                        writer.WriteAttributeString("value", ToText(enumeration.GetEnumValue(i)));
                    }
                    writer.WriteAttributeString("name", enumeration.GetEnumOptionName(i));
                    if (!simple)
                    {
                        WriteValue(writer, enumeration.GetEnumValue(i));
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            // Every ParameterProperty value is checked in turn, so dependencies come out in enum
            // order, one element each.
            foreach (ParameterProperty property in Enum.GetValues(typeof(ParameterProperty)))
            {
                if (description.HasPropertyDependency(property))
                {
                    writer.WriteStartElement("Dependency");
                    writer.WriteAttributeString("property", property.ToString());
                    writer.WriteAttributeString("value", description.GetPropertyDependency(property));
                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads one description element, consuming it.
        /// </summary>
        public static IParameterDescription ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            // Steps over whitespace, comments and a declaration, so the reader stands on the
            // description element itself.
            reader.MoveToContent();
            var typeName = reader.GetAttribute("type");
            Type valueType;
            if (typeName == null || !TypesByName.TryGetValue(typeName, out valueType))
            {
                throw new XmlException("unsupported parameter description type: " + typeName);
            }

            // T is known only at run time, so the generic ReadTyped is closed over the type found
            // in the table and invoked through reflection.
            var method = typeof(ParameterDescriptionXmlSerializer).GetMethod("ReadTyped", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(valueType);
            try
            {
                return (IParameterDescription)method.Invoke(null, new object[] { reader });
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // Reflection wraps exceptions thrown by the called method; the inner one is
                // rethrown so callers see the XmlException or parse error itself.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// The reader must stand on the description element. All settings are read from attributes
        /// first, while the reader is still there; then the child elements are walked, and the
        /// description is built last.
        /// </summary>
        private static IParameterDescription ReadTyped<T>(XmlReader reader) where T : IComparable<T>, IEquatable<T>
        {
            var name = reader.GetAttribute("name");
            if (string.IsNullOrEmpty(name))
            {
                throw new XmlException("missing name attribute");
            }

            var factory = new ParameterFactory<T> { Name = name };
            var displayName = reader.GetAttribute("displayName");
            if (!string.IsNullOrEmpty(displayName))
            {
                factory.DisplayName = displayName;
            }
            var text = reader.GetAttribute("direction");
            if (text != null)
            {
                // Enum.Parse throws ArgumentException for a name outside the enum. It also accepts
                // the comma-joined flag names that WriteXml produces.
                factory.Direction = (ParameterDirection)Enum.Parse(typeof(ParameterDirection), text);
            }
            text = reader.GetAttribute("accessLevel");
            if (text != null)
            {
                factory.AccessLevel = (AccessLevels)Enum.Parse(typeof(AccessLevels), text);
            }
            text = reader.GetAttribute("visibility");
            if (text != null)
            {
                factory.Visibility = (VisibilityLevels)Enum.Parse(typeof(VisibilityLevels), text);
            }
            text = reader.GetAttribute("attributes");
            if (text != null)
            {
                factory.Attributes = (ParameterAttributes)Enum.Parse(typeof(ParameterAttributes), text);
            }
            text = reader.GetAttribute("unit");
            if (text != null)
            {
                factory.Unit = UnitPool.GetUnit(text);
            }
            text = reader.GetAttribute("sort");
            if (text != null)
            {
                factory.Sort = XmlConvert.ToInt32(text);
            }

            // Reference descriptions match none of these branches, so their values come only from
            // child elements or stay as the factory sets them.
            if (IsSimpleType(typeof(T)))
            {
                text = reader.GetAttribute("default");
                if (text != null)
                {
                    factory.DefaultValue = (T)FromText(text, typeof(T));
                }
                text = reader.GetAttribute("min");
                if (text != null)
                {
                    factory.MinValue = (T)FromText(text, typeof(T));
                }
                text = reader.GetAttribute("max");
                if (text != null)
                {
                    factory.MaxValue = (T)FromText(text, typeof(T));
                }
                text = reader.GetAttribute("increment");
                if (text != null)
                {
                    factory.IncrementValue = (T)FromText(text, typeof(T));
                }
            }
            else if (typeof(T) == typeof(Vector))
            {
                // The factory brings all vector values into the unit of the description, so each
                // must carry a unit even when the XML gives none.
                var zero = (T)(object)new Vector(0.0, 0.0, 0.0, factory.Unit);
                factory.IncrementValue = zero;
                factory.DefaultValue = zero;
                // Cleared after the placeholder is assigned, so the zero value does not count as a
                // given default; a Default child element read below can still supply one.
                factory.HasDefault = false;
                factory.MinValue = zero;
                factory.MaxValue = zero;
                factory.HasBounds = false;
            }
            else if (typeof(T) == typeof(Cuboid))
            {
                // Same as for Vector: a zero cuboid whose corner vectors carry the description
                // unit.
                var zeroVector = new Vector(0.0, 0.0, 0.0, factory.Unit);
                var zero = (T)(object)new Cuboid(zeroVector, zeroVector);
                factory.IncrementValue = zero;
                factory.DefaultValue = zero;
                factory.HasDefault = false;
                factory.MinValue = zero;
                factory.MaxValue = zero;
                factory.HasBounds = false;
            }

            var options = new List<KeyValuePair<T, string>>();
            var dependencies = new List<KeyValuePair<ParameterProperty, string>>();

            // GetAttribute leaves the reader on the element, and this call makes sure of it before
            // IsEmptyElement is checked and the content is read.
            reader.MoveToElement();
            // An empty element has no end tag, so one Read moves past it and ReadEndElement must
            // not be called.
            if (reader.IsEmptyElement)
            {
                reader.Read();
            }
            else
            {
                reader.Read();
                // Each case must consume its whole element, or the loop would meet the same
                // element again. Skip does this for Dependency and unknown elements, and
                // ReadValueElement and ReadEnumeration do it themselves. Text, whitespace and
                // comments are stepped over.
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType != XmlNodeType.Element)
                    {
                        reader.Read();
                        continue;
                    }
                    switch (reader.LocalName)
                    {
                        case "Default":
                            factory.DefaultValue = (T)ReadValueElement(reader, typeof(T));
                            break;
                        case "Min":
                            factory.MinValue = (T)ReadValueElement(reader, typeof(T));
                            break;
                        case "Max":
                            factory.MaxValue = (T)ReadValueElement(reader, typeof(T));
                            break;
                        case "Enumeration":
                            ReadEnumeration(reader, options);
                            break;
                        case "Dependency":
                            // Both attributes are read before Skip moves the reader off the
                            // element.
                            dependencies.Add(new KeyValuePair<ParameterProperty, string>(
                                (ParameterProperty)Enum.Parse(typeof(ParameterProperty), reader.GetAttribute("property")),
                                reader.GetAttribute("value")));
                            reader.Skip();
                            break;
                        default:
                            reader.Skip();
                            break;
                    }
                }
                // Consumes the closing tag, so the reader ends just after the description, ready
                // for the next sibling.
                reader.ReadEndElement();
            }

            // Without Option elements, the factory's enumeration stays as it is.
            if (options.Count > 0)
            {
                factory.Enumeration = Enumeration<T>.FromPairs(options);
            }

            var description = factory.Create();
            // Dependencies can only be added to a ParameterDescription<T>; if Create returns
            // another implementation, they are dropped.
            var typedDescription = description as ParameterDescription<T>;
            if (typedDescription != null)
            {
                foreach (var dependency in dependencies)
                {
                    typedDescription.AddPropertyDependency(dependency.Key, dependency.Value);
                }
            }
            return description;
        }

        private static void ReadEnumeration<T>(XmlReader reader, List<KeyValuePair<T, string>> options)
        {
            // Same consuming pattern as ReadTyped: an empty Enumeration element is passed with one
            // Read, and a full one ends with ReadEndElement.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Option")
                {
                    var name = reader.GetAttribute("name");
                    if (!IsSimpleType(typeof(T)))
                    {
                        // A reference option (a capability or description reference, none when
                        // empty) holds its value as a child element, as Default does.
                        options.Add(new KeyValuePair<T, string>((T)ReadValueElement(reader, typeof(T)), name));
                        // ReadValueElement has already consumed the Option element, so the Skip
                        // below must not run for it.
                        continue;
                    }
                    options.Add(new KeyValuePair<T, string>((T)FromText(reader.GetAttribute("value"), typeof(T)), name));
                }
                // Moves past a simple Option, or past any other element or node, so the loop
                // always advances.
                reader.Skip();
            }
            reader.ReadEndElement();
        }

        /// <summary>
        /// Everything except Vector, Cuboid and reference counts as simple. A type added to
        /// TypesByName is therefore simple unless it is listed here, and ToText and FromText must
        /// then handle it.
        /// </summary>
        private static bool IsSimpleType(Type type)
        {
            return type != typeof(Vector) && type != typeof(Cuboid) && type != typeof(MachineObjectReference);
        }

        /// <summary>
        /// XmlConvert keeps the text independent of the current culture: a double 0.5 gives "0.5",
        /// true gives "true", and a DateTime keeps its kind, so a UTC time ends in "Z". Null gives
        /// an empty string, and other values, such as strings, fall through to Convert.
        /// </summary>
        private static string ToText(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            if (value is double)
            {
                return XmlConvert.ToString((double)value);
            }
            if (value is float)
            {
                return XmlConvert.ToString((float)value);
            }
            if (value is int)
            {
                return XmlConvert.ToString((int)value);
            }
            if (value is bool)
            {
                return XmlConvert.ToString((bool)value);
            }
            if (value is DateTime)
            {
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Inverse of ToText for the simple types. XmlConvert throws FormatException on malformed
        /// text, and a composite type is refused with an XmlException.
        /// </summary>
        private static object FromText(string text, Type type)
        {
            if (type == typeof(double))
            {
                return XmlConvert.ToDouble(text);
            }
            if (type == typeof(float))
            {
                return XmlConvert.ToSingle(text);
            }
            if (type == typeof(int))
            {
                return XmlConvert.ToInt32(text);
            }
            if (type == typeof(bool))
            {
                // XmlConvert accepts "true", "false", "1" and "0" here.
                return XmlConvert.ToBoolean(text);
            }
            if (type == typeof(DateTime))
            {
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
            }
            if (type == typeof(string))
            {
                return text;
            }
            throw new XmlException("Parameter type " + type + " cannot be given as text.");
        }

        private static void WriteValueElement(XmlWriter writer, string elementName, object value)
        {
            writer.WriteStartElement(elementName);
            WriteValue(writer, value);
            writer.WriteEndElement();
        }

        /// <summary>
        /// A value of any other type, including a null reference, writes nothing. This leaves an
        /// empty element that ReadValueElement reads back as null.
        /// </summary>
        private static void WriteValue(XmlWriter writer, object value)
        {
            if (value is Vector)
            {
                Vector.ToXml(writer, (Vector)value, ApiNamespace);
            }
            else if (value is Cuboid)
            {
                Cuboid.ToXml(writer, (Cuboid)value, ApiNamespace);
            }
            else if (value is MachineObjectReference)
            {
                MachineObjectReference.ToXml((MachineObjectReference)value, writer, ApiNamespace);
            }
        }

        /// <summary>
        /// Reads a Min, Max or Default element holding one Vector, Cuboid or Reference (or
        /// nothing for a null reference), consuming it.
        /// </summary>
        private static object ReadValueElement(XmlReader reader, Type type)
        {
            object value = null;
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return value;
            }
            reader.Read();
            // Each child element is passed to FromXml of the type, which must move the reader past
            // it or this loop does not end; with several children, the last value is returned.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }
                if (type == typeof(Vector))
                {
                    value = Vector.FromXml(reader);
                }
                else if (type == typeof(Cuboid))
                {
                    value = Cuboid.FromXml(reader);
                }
                else
                {
                    value = MachineObjectReference.FromXml(reader);
                }
            }
            reader.ReadEndElement();
            return value;
        }
    }
}
