/*
 * Converts parameters to and from XML elements whose tag encodes the value type, such as
 * IntParameter or CuboidParameter, and whose name attribute carries the parameter name. WriteXml
 * picks the tag from the description's ValueType. It writes simple values as a value attribute,
 * while Vector, Cuboid and reference values become child elements written by those types' own
 * ToXml methods. ReadXml dispatches on the current element's name and rebuilds a Parameter of the
 * matching type from its attributes or child element.
 */
using System;
using System.Xml;
using Telbezo.Palplus.Base.Mathematics;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    /// <summary>
    /// Helper class for Serilization of <see cref="IParameter"/> to Xml
    /// </summary>
    public class ParameterXmlSerializer
    {
        /// <summary>
        /// Write an Xml element representing the given <see cref="IParameter"/>
        /// </summary>
        /// <param name="writer">the target xml writer</param>
        /// <param name="parameter">the parameter to serialize</param>
        /// <param name="namespaceUri">target xml namespace</param>
        public virtual void WriteXml(XmlWriter writer, IParameter parameter, string namespaceUri)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }
            // The branch follows ParameterDescription.ValueType, but the parameter must also be
            // the matching Parameter<T>, because its typed Value is read through that cast.
            if (parameter.ParameterDescription.ValueType == typeof(Int32))
            {
                // WriteBase has to run right after WriteStartElement, because attributes can only
                // be written before any child content.
                writer.WriteStartElement("IntParameter", namespaceUri);
                WriteBase(writer, parameter);
                WriteNumeric(writer, parameter as Parameter<Int32>);
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(float))
            {
                writer.WriteStartElement("FloatParameter", namespaceUri);
                WriteBase(writer, parameter);
                WriteNumeric(writer, parameter as Parameter<float>);
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(double))
            {
                writer.WriteStartElement("DoubleParameter", namespaceUri);
                WriteBase(writer, parameter);
                WriteNumeric(writer, parameter as Parameter<double>);
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(bool))
            {
                writer.WriteStartElement("BooleanParameter", namespaceUri);
                WriteBase(writer, parameter);
                writer.WriteStartAttribute("value");
                // Boolean and string values are read through the untyped Value property with a
                // direct cast instead of WriteNumeric. XmlWriter writes a bool as true or false.
                writer.WriteValue((bool)parameter.Value);
                writer.WriteEndAttribute();
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(string))
            {
                writer.WriteStartElement("StringParameter", namespaceUri);
                WriteBase(writer, parameter);
                writer.WriteStartAttribute("value");
                writer.WriteValue((string)parameter.Value);
                writer.WriteEndAttribute();
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(Vector))
            {
                // Vector and Cuboid values are written as a child element by the type's ToXml in
                // the same namespace, not as an attribute.
                var param = (Parameter<Vector>)parameter;
                writer.WriteStartElement("PositionParameter", namespaceUri);
                WriteBase(writer, parameter);
                Vector.ToXml(writer, param.Value, namespaceUri);
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(Cuboid))
            {
                var param = (Parameter<Cuboid>)parameter;
                writer.WriteStartElement("CuboidParameter", namespaceUri);
                WriteBase(writer, parameter);
                Cuboid.ToXml(writer, param.Value, namespaceUri);
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(MachineObjectReference))
            {
                writer.WriteStartElement("ReferenceParameter", namespaceUri);
                WriteBase(writer, parameter);
                // A null reference produces an element with only the name attribute, which ReadXml
                // turns back into a parameter with a null value.
                if (parameter.Value != null)
                {
                    MachineObjectReference.ToXml((MachineObjectReference)parameter.Value, writer, namespaceUri);
                }
                writer.WriteEndElement();
            }
            else if (parameter.ParameterDescription.ValueType == typeof(DateTime))
            {
                writer.WriteStartElement("DateTimeParameter", namespaceUri);
                WriteBase(writer, parameter);
                // DateTime reuses WriteNumeric, whose generic Value reaches
                // XmlWriter.WriteValue(object). The writer therefore emits XML Schema dateTime
                // text, which ReadContentAsDateTime accepts.
                WriteNumeric(writer, parameter as Parameter<DateTime>);
                writer.WriteEndElement();
            }
            else
            {
                // The branches cover the nine value types ParameterFactory accepts. Any other type
                // throws before anything is written.
                throw new InvalidOperationException(
                    "Parameter type " + parameter.ParameterDescription.ValueType + " not supported.");
            }
        }

        /// <summary>
        /// Only the name is written. Bounds, unit and other description settings are not
        /// serialized, so reading rebuilds a parameter from name and value alone.
        /// </summary>
        private static void WriteBase(XmlWriter writer, IParameter parameter)
        {
            writer.WriteStartAttribute("name");
            writer.WriteValue(parameter.ParameterDescription.Name);
            writer.WriteEndAttribute();
        }

        /// <summary>
        /// Writes the typed value as the value attribute. It is used for int, float, double and
        /// DateTime.
        /// </summary>
        private static void WriteNumeric<T>(XmlWriter writer, Parameter<T> parameter) where T : IComparable<T>, IEquatable<T>
        {
            writer.WriteStartAttribute("value");
            writer.WriteValue(parameter.Value);
            writer.WriteEndAttribute();
        }

        /// <summary>
        /// Expects the reader to be positioned on a parameter element. reader.Name is the qualified
        /// name, so a prefixed tag such as p:IntParameter matches no branch. The namespace is not
        /// checked, so both serializer namespaces read the same way.
        /// </summary>
        public virtual IParameter ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (reader.Name == "IntParameter")
            {
                // Attributes are looked up by name, so their order does not matter.
                // MoveToAttribute leaves the reader on the attribute, so ReadContentAsString
                // returns its text.
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();
                if (!reader.MoveToAttribute("value"))
                {
                    throw new XmlException("missing value attribute");
                }

                // ReadContentAsInt parses the attribute text and throws on text such as "3.5".
                var param = new Parameter<int>(name, reader.ReadContentAsInt());
                // MoveToElement returns from the attribute to the element so that Skip moves past
                // the entire element, including any content.
                reader.MoveToElement();
                reader.Skip();
                return param;
            }
            if (reader.Name == "FloatParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();
                if (!reader.MoveToAttribute("value"))
                {
                    throw new XmlException("missing value attribute");
                }

                var param = new Parameter<float>(name, reader.ReadContentAsFloat());
                reader.MoveToElement();
                reader.Skip();
                return param;
            }
            if (reader.Name == "DoubleParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();
                if (!reader.MoveToAttribute("value"))
                {
                    throw new XmlException("missing value attribute");
                }

                var param = new Parameter<double>(name, reader.ReadContentAsDouble());
                reader.MoveToElement();
                reader.Skip();
                return param;
            }
            if (reader.Name == "BooleanParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();
                if (!reader.MoveToAttribute("value"))
                {
                    throw new XmlException("missing value attribute");
                }

                var param = new Parameter<bool>(name, reader.ReadContentAsBoolean());
                reader.MoveToElement();
                reader.Skip();
                return param;
            }
            if (reader.Name == "StringParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();

                // Unlike the other simple types, the value attribute is optional here. When it is
                // absent the value is null, and when it is present but empty the value is the
                // empty string.
                string value = null;
                if (reader.MoveToAttribute("value"))
                {
                    value = reader.ReadContentAsString();
                }

                var param = new Parameter<string>(name, value);
                reader.MoveToElement();
                reader.Skip();
                return param;
            }
            if (reader.Name == "PositionParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();
                // The reader must be back on the element before ReadToDescendant can search its
                // children for Vector.
                reader.MoveToElement();
                if (!reader.ReadToDescendant("Vector"))
                {
                    throw new XmlException("missing mandatory element Vector");
                }
                Vector vector = Vector.FromXml(reader);
                // ReadEndElement consumes the closing PositionParameter tag, so it relies on
                // Vector.FromXml leaving the reader on that tag.
                reader.ReadEndElement();
                return new Parameter<Vector>(name, vector);
            }
            if (reader.Name == "CuboidParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }

                var name = reader.ReadContentAsString();
                reader.MoveToElement();
                // A CuboidParameter without a Cuboid child is rejected, whereas a
                // ReferenceParameter without its child is accepted.
                if (!reader.ReadToDescendant("Cuboid"))
                {
                    throw new XmlException("missing mandatory element Cuboid");
                }
                Cuboid cuboid = Cuboid.FromXml(reader);
                reader.ReadEndElement();
                return new Parameter<Cuboid>(name, cuboid);
            }
            if (reader.Name == "ReferenceParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();
                reader.MoveToElement();
                MachineObjectReference reference = null;
                // A missing Reference child leaves the value null, which is the form WriteXml
                // produces for a null reference.
                if (reader.ReadToDescendant("Reference"))
                {
                    reference = MachineObjectReference.FromXml(reader);                    
                }
                // A single Read advances one node, so where the reader ends up depends on what
                // MachineObjectReference.FromXml consumed.
                reader.Read();
                return new Parameter<MachineObjectReference>(name, reference);
            }
            if (reader.Name == "DateTimeParameter")
            {
                if (!reader.MoveToAttribute("name"))
                {
                    throw new XmlException("missing name attribute");
                }
                var name = reader.ReadContentAsString();
                if (!reader.MoveToAttribute("value"))
                {
                    throw new XmlException("missing value attribute");
                }

                // Parses the dateTime text written by the DateTime branch of WriteXml.
                var param = new Parameter<DateTime>(name, reader.ReadContentAsDateTime());
                reader.MoveToElement();
                reader.Skip();
                return param;
            }
            // Any unrecognised element, including a prefixed one, throws an XmlException naming it
            // without advancing the reader.
            throw new XmlException("unsupported element: " + reader.Name);
        }
    }
}
