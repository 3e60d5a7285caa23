/*
 * Converts object graphs to and from a self-describing XML format held inside one header element.
 * Each value gets an element name that states its kind: null, quantity, data contract, dictionary,
 * list, machine data, enum, date, primitive and others. Writing starts at WriteObject, which opens
 * the header and sends the value through WriteXmlObject; that method recurses through
 * dictionaries, lists and contract members. Reading mirrors this: ReadObject calls ReadXmlObject,
 * which switches on the element name and resolves types from the Type attribute, consulting
 * aliases registered beforehand with MapContractAliasType. Writer and reader must use the same
 * header name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.Base.Units;
using NLog;
using System.Runtime.Serialization;
using System.Linq;
using System.Collections;
using System.Globalization;
using System.Text;
using System.IO.Compression;

namespace Telbezo.Palplus.PalPlusApi.Serialization
{
    /// <summary>
    /// Serilizer to serialize and deserialize Datacontract objects in XML.
    /// </summary>
    public class PalPlusDataContractSerializer
    {
        /// <summary>
        /// Root element written around every document and required when reading. A non-empty
        /// constructor argument replaces it, so a writer and a reader interoperate only when both
        /// use the same name.
        /// </summary>
        private readonly string Header = "PalPlusDataContractSerializer";

        /// <summary>
        /// Used only on the write path, for a debug note when a value falls back to XmlSerializer
        /// and when a fallback conversion throws.
        /// </summary>
        private static readonly Logger logger = LogManager.GetLogger(typeof(PalPlusDataContractSerializer).FullName);

        /// <summary>
        /// Handed to every XmlSerializer.Serialize call. The single empty prefix to empty namespace
        /// mapping keeps XmlSerializer from adding its own xsi and xsd declarations to each
        /// fragment.
        /// </summary>
        internal static readonly XmlSerializerNamespaces NS;

        static PalPlusDataContractSerializer()
        {
            NS = new XmlSerializerNamespaces();
            NS.Add("", ""); // Add empty namespace to be used in all X serializers.
        }

        /// <summary>
        /// Namespace of the header and of the tags written with an explicit namespace. The reading
        /// code compares reader.Name only and never checks a namespace URI.
        /// </summary>
        private static readonly string NAMESPACE = "http://datacontract.example/pal3/datacontract/v1/";

        /// <summary>
        /// Flags for Activator.CreateInstance in CreateDataContractObject. Including NonPublic lets
        /// a type with a private or internal parameterless constructor be created while reading.
        /// </summary>
        private const System.Reflection.BindingFlags bindings =
                    System.Reflection.BindingFlags.NonPublic
                    | System.Reflection.BindingFlags.Instance
                    | System.Reflection.BindingFlags.Public;

        #region Xml Tags
        /// <summary>
        /// Element names that mark the kind of each value, plus the Type and Unit attribute names.
        /// The writer emits these strings and ReadXmlObject switches on the same ones, so renaming
        /// one stops existing XML from being read.
        /// </summary>
        private const string TYPE = "Type";
        private const string UNIT = "Unit";
        private const string NULL = "Null";
        private const string QUANTITY = "Quantity";
        private const string ACTIVITY = "Activity";
        private const string DICTIONARY = "Dictionary";
        private const string DATACONTRACT = "Contract";
        private const string LIST = "List";
        private const string PARAMETER = "Parameter";
        private const string MACHINEDATA = "MData";
        private const string MACHINEDATADESCRIPTION = "MDataDescription";
        private const string MACHINEREFERENCE = "MReference";
        private const string IXMLSERIALIZABLE = "IXmlObject";
        private const string XMLSERIALIZER = "XmlObject";
        private const string XDOCUMENT = "XDocument";
        private const string URI = "Uri";
        private const string ENUM = "Enum";
        private const string BYTEARRAY = "ByteArray";
        private const string GUID = "Guid";
        private const string DATETIME = "Date";
        /// <summary>
        /// Local-time pattern: a literal Z followed by the zzz offset. A time of 13:05 at offset
        /// +02:00 is written as 13:05:00.0000000Z+02:00 after the date part, and reading parses
        /// with the same pattern.
        /// </summary>
        private const string DATETIMEPattern = @"yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'zzz";
        private const string DATETIMEUTC = "DateUtc";
        /// <summary>
        /// Has no zone text, so on reading the Utc kind is restored explicitly with
        /// DateTime.SpecifyKind.
        /// </summary>
        private const string DATETIMEUTCPattern = @"yyyy-MM-dd'T'HH:mm:ss.fffffff";
        #endregion

        #region Type Aliases

        /// <summary>
        /// Maps a Type attribute string to the type to create. ReadXmlObject checks this map before
        /// TypeHelper, so an entry overrides normal resolution for that exact string.
        /// </summary>
        private readonly Dictionary<string, Type> _typeAliases = new Dictionary<string, Type>();
                #endregion
        public PalPlusDataContractSerializer() : this(null)
        {
        }

        /// <summary>
        /// A null or empty name keeps the default header.
        /// </summary>
        public PalPlusDataContractSerializer(string headerName)
        {
            if (!string.IsNullOrEmpty(headerName))
                Header = headerName;
        }

        /// <summary>
        /// Alias for ReadObject
        /// </summary>
        /// <param name="aStream"></param>
        /// <returns></returns>
        public object Deserialize(Stream aStream)
        {
            return ReadObject(aStream);
        }

        /// <summary>
        /// Read till End Element 
        /// </summary>
        /// <param name="aStream"></param>
        /// <returns>Data presents the data, stream is NULL</returns>
        public object ReadObject(Stream aStream)
        {
            // Declared outside the try so the finally block can reach it. It stays null if
            // BeginReadXmlDocument throws, and EndReadXmlDocument returns early in that case.
            XmlReader reader = null;
            try
            {
                // Leaves the reader on the first child of the header, which is the single
                // serialized value.
                reader = BeginReadXmlDocument(aStream, Header);
                return ReadXmlObject(reader);
            }
            finally
            {
                // Runs on success and on exception, consuming an end tag when the reader is not at
                // EOF and then closing the reader.
                EndReadXmlDocument(reader);
            }
        }

        public T ReadObject<T>(Stream aStream)
        {
            // The cast throws when the stored value is not a T. A Null element yields null, which
            // cannot be unboxed to a non-nullable value type.
            return (T)ReadObject(aStream);
        }

        internal XmlReader BeginReadXmlDocument(Stream xmlStream, string headerElementName)
        {
            // Auto conformance plus ignored whitespace means the indentation written by
            // BeginWriteXmlDocument produces no nodes, so the read loops see only elements, text
            // and comments.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Auto;
            settings.IgnoreWhitespace = true;

            XmlReader reader = XmlReader.Create(xmlStream, settings);
            // Skips the XML declaration and any leading whitespace or comments, landing on the
            // root element.
            reader.MoveToContent();
            // The root name must equal the expected header exactly. A document written under
            // another header name is rejected before any value is read.
            if (reader.Name != headerElementName)
                throw new XmlException(string.Format("Invalid header ElementName! Expected [{0}]: Found [{1}]", headerElementName, reader.Name));
            // Steps into the header so the caller starts on the value element.
            reader.Read();
            return reader;
        }

        internal void EndReadXmlDocument(XmlReader reader)
        {
            if (reader == null)
                return;
            try
            {
                // When everything has already been consumed the reader is at EOF and no end tag
                // remains.
                if (!reader.EOF)
                    reader.ReadEndElement();
            }
            finally
            {
                // Runs even when ReadEndElement throws because the reader is not on an end
                // element.
                reader.Close();
            }
        }

        public void MapContractAliasType(string contractedType, Type alisaType)
        {
            // Uses indexer assignment, so mapping the same string twice keeps the last type
            // without throwing.
            _typeAliases[contractedType] = alisaType;
        }

        public object ReadXmlObject(XmlReader reader)
        {
            // Null, Quantity, date, primitive and several other elements are written without this
            // attribute. For them typeValue is null and both type variables stay null.
            string typeValue = reader.GetAttribute(TYPE);

            string nodeName = reader.Name;
            Type baseType = null;
            Type[] genericTypes = null;

            if (!string.IsNullOrEmpty(typeValue))
            {
                // A contract's Type is one full name taken whole. Dictionary and list values list
                // generic arguments separated by commas, so "System.String,System.Int32" yields
                // two slots for a Dictionary<string,int>.
                string[] types = nodeName == DATACONTRACT ? new string[] { typeValue } : typeValue.Split(new char[] { ',' });
                genericTypes = new Type[types.Length];

                for (int index = 0; index < types.Length; index++)
                {
                    // An empty segment, as in "System.String,", leaves its slot null, and the
                    // Dictionary and List cases below then reject it.
                    if (string.IsNullOrEmpty(types[index]))
                        continue;

                    Type aliasType;
                    // The alias check runs per segment, so one alias can replace a single generic
                    // argument.
                    if (_typeAliases.TryGetValue(types[index], out aliasType))
                        genericTypes[index] = aliasType;
                    else
                    {
                        genericTypes[index] = TypeHelper.GetType(types[index]);
                    }

                }
                // The first slot is the type used by the Contract, XmlObject, IXmlObject and Enum
                // cases.
                baseType = genericTypes[0];
            }
            switch (nodeName)
            {
                case NULL:
                    // A Null element is empty, so one Read moves past it.
                    reader.Read();
                    return null;

                case DATACONTRACT:
                    // A type without DataContractAttribute, directly or inherited, stops reading
                    // with an XmlException, as does an unresolved name.
                    if (baseType == null || !baseType.IsDefined(typeof(DataContractAttribute), true))
                        throw new XmlException(string.Format("Cannot find Datacontract Type [{0}] !", typeValue));

                    // The instance is created first. Its members are then read into a
                    // name-to-value map, which the reflector assigns to the new object.
                    object dObject = CreateDataContractObject(baseType);
                    Dictionary<string, object> memberValues = new Dictionary<string, object>();
                    // Contract members use the dictionary entry layout, with Contract as the
                    // container name and each member name held in a Member attribute.
                    ReadXmlDictionary(reader, memberValues, DATACONTRACT, "Member");
                    PalPlusDataContractReflector.SetDataMemberValues(memberValues, dObject);

                    return dObject;

                case DICTIONARY:
                    IDictionary dictionary;
                    if (genericTypes != null)
                    {
                        // Every argument must resolve. MakeGenericType also needs exactly two
                        // types for Dictionary<,>, so a Type value with another count throws
                        // there.
                        if (genericTypes.Any(gType => gType == null))
                            throw new XmlException(string.Format("Cannot find Dictionary item Type [{0}] !", typeValue));

                        Type dictionaryType = typeof(Dictionary<,>).MakeGenericType(genericTypes);
                        dictionary = (IDictionary)CreateDataContractObject(dictionaryType);
                    }
                    else
                    {
                        // Without a Type attribute, entries go into a string-keyed dictionary of
                        // objects.
                        dictionary = new Dictionary<string, object>();
                    }
                    ReadXmlDictionary(reader, dictionary, null, null);
                    return dictionary;

                case LIST:

                    IList list;
                    if (genericTypes != null)
                    {
                        // For a List, the Type attribute must name exactly one resolvable type
                        // before List<T> is built.
                        if (genericTypes.Any(gType => gType == null))
                            throw new XmlException(string.Format("Cannot find List item Type [{0}] !", typeValue));

                        Type listType = typeof(List<>).MakeGenericType(genericTypes);
                        list = (IList)CreateDataContractObject(listType);
                    }
                    else
                    {
                        // A list written from a non-generic IList carries no Type attribute and
                        // comes back as an ArrayList.
                        list = new ArrayList();
                    }

                    ReadXmlList(reader, list, null);
                    return list;

                case PARAMETER:
                    // Steps past the Parameter start tag before handing the reader to
                    // ParameterDescriptionXmlSerializer.
                    reader.Read();
                    return ParameterDescriptionXmlSerializer.ReadXml(reader);

                case MACHINEDATA:
                    // The MData, MDataDescription and Activity cases create an empty object and
                    // let its ReadXml consume the element from the start tag on.
                    MachineObjectData mData = new MachineObjectData();
                    ((IXmlSerializable)mData).ReadXml(reader);
                    return mData;

                case MACHINEDATADESCRIPTION:
                    MachineObjectDescriptionData mDataDescr = new MachineObjectDescriptionData();
                    ((IXmlSerializable)mDataDescr).ReadXml(reader);
                    return mDataDescr;

                case ACTIVITY:
                    ActivityData actdata = new ActivityData();
                    ((IXmlSerializable)actdata).ReadXml(reader);
                    return actdata;

                case MACHINEREFERENCE:
                    return MachineObjectReference.FromXml(reader);

                case QUANTITY:
                    reader.MoveToContent();
                    // Unit holds the symbol written by WriteXmlObject. The text is parsed with
                    // invariant culture, so "1.5" reads as 1.5 whatever the current culture.
                    string unitSymbol = reader.GetAttribute(UNIT);
                    double value = Convert.ToDouble(reader.ReadString(), CultureInfo.InvariantCulture);
                    // ReadString leaves the reader on the end tag, and this Read moves past it.
                    reader.Read();
                    return new Quantity(value, unitSymbol);

                case XMLSERIALIZER:

                    if (baseType == null)
                        throw new XmlException("Cannot find Type " + typeValue);

                    // Steps past the XmlObject wrapper so XmlSerializer starts on the element it
                    // wrote inside it.
                    reader.Read();
                    return ReadXmlObjectUsingXmlSerializer(reader, baseType);

                case IXMLSERIALIZABLE:

                    if (typeValue == null)
                        throw new XmlException("Value Type Attribute missing");
                    if (baseType == null || !typeof(IXmlSerializable).IsAssignableFrom(baseType))
                        throw new XmlException("Cannot find Type " + typeValue);

                    // ReadXml implementations differ in whether they consume their own end tag.
                    // Comparing depth afterwards shows whether the reader is still inside the
                    // element, and one Read then moves it on.
                    int startDepth = reader.Depth;
                    object iObject = CreateDataContractObject(baseType);
                    IXmlSerializable serializer = iObject as IXmlSerializable;
                    if (serializer != null)
                        serializer.ReadXml(reader);
                    if (reader.Depth > startDepth)
                        reader.Read();
                    return iObject;

                case XDOCUMENT:
                    // XNode.ReadFrom consumes the whole element with its children and leaves the
                    // reader after it. The node is then reparsed from its text into an XDocument.
                    return XDocument.Parse(XNode.ReadFrom(reader).ToString());

                case DATETIME:
                    // ReadString leaves the reader on the end tag of these text-only values. The
                    // list and dictionary loops consume that tag after the value returns.
                    return DateTime.ParseExact(reader.ReadString(), DATETIMEPattern, CultureInfo.InvariantCulture);

                case DATETIMEUTC:
                    return DateTime.SpecifyKind(DateTime.ParseExact(reader.ReadString(), DATETIMEUTCPattern, CultureInfo.InvariantCulture), DateTimeKind.Utc);

                case URI:
                    return new Uri(reader.ReadString());

                case BYTEARRAY:
                    return Convert.FromBase64String(reader.ReadString());

                case GUID:
                    return new Guid(reader.ReadString());

                case ENUM:
                    string name = reader.ReadString();
                    // baseType comes from the Type attribute. Enum.Parse matches names ignoring
                    // case and accepts comma-separated flag combinations as written by the enum's
                    // ToString.
                    return Enum.Parse(baseType, name, true);

                default:
                    // Any other element name is taken as a TypeCode name, such as Int32 or String,
                    // as emitted by WriteXmlConvertableObject.
                    return ReadXmlConvertableObject(reader, null);
            }
        }

        /// <summary>
        /// Return when reader Name == dictionaryName and reader.NodeType == EndElement when written with PalplusDictionarySerialize.WriteXmlDictionary
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="dictionary"></param>
        /// <param name="dictionaryName"></param>
        /// <param name="keyName"></param>
        public void ReadXmlDictionary(XmlReader reader, IDictionary dictionary, string dictionaryName, string keyName)
        {
            // The defaults read a plain Dictionary element with Key attributes. ReadXmlObject
            // passes Contract and Member when reading contracts.
            if (string.IsNullOrEmpty(dictionaryName))
                dictionaryName = DICTIONARY;
            if (string.IsNullOrEmpty(keyName))
                keyName = "Key";

            // Skips whitespace or comments so the name check below sees the container element.
            reader.MoveToContent();

            if (reader.Name != dictionaryName)
                throw new XmlException("Invalid Dictionary XML");

            // An empty container has no end tag, so one Read finishes it and leaves the dictionary
            // unchanged.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            if (reader.NodeType == XmlNodeType.Element && reader.Name == dictionaryName)
                reader.Read(); // If reader is on the dictionary element enter otherwise expect to be positioned on the first entry!

            // Each pass handles one node: an element entry is read fully by ReadXmlObject and a
            // comment is skipped. The loop ends on the container's end tag.
            do
            {
                if (reader.EOF)
                    return;

                if (reader.NodeType == XmlNodeType.Element)
                {
                    reader.ReadAttributeValue(); // Forced read attribute even if ut doesnt exist
                    // The key is taken while the reader is still on the entry's start tag, before
                    // ReadXmlObject moves it. An entry without a key stops reading.
                    string key = reader.GetAttribute(keyName);
                    if (string.IsNullOrEmpty(key))
                        throw new XmlException("Dictionary Value Element has no Key defined!");

                    object value = ReadXmlObject(reader);
                    // Keys arrive as text and are converted to the dictionary's key type, so Key
                    // "42" in a Dictionary<int,object> is stored under the integer 42. A repeated
                    // key overwrites the earlier value.
                    dictionary[ConvertDictionaryKey(dictionary, key)] = value;

                    // Text-only values return with the reader on their own end tag. Consuming it
                    // puts the reader on the next entry or on the container's end tag.
                    if (reader.Name != dictionaryName && reader.NodeType == XmlNodeType.EndElement)
                        reader.ReadEndElement();
                }
                else if (reader.NodeType == XmlNodeType.Comment)
                {
                    reader.Read(); // If this is a comment, ignore it and go to the next node
                }
            } while (!(reader.Name == dictionaryName && reader.NodeType == XmlNodeType.EndElement));

            // Consumes the container's end tag so the caller continues with the next sibling.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Same loop as ReadXmlDictionary but without keys. Items are appended in document order,
        /// so list order survives a round trip.
        /// </summary>
        internal void ReadXmlList(XmlReader reader, IList list, string listName)
        {
            if (string.IsNullOrEmpty(listName))
                listName = LIST;

            reader.MoveToContent();

            if (reader.Name != listName)
                throw new XmlException("Invalid List XML");

            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            if (reader.NodeType == XmlNodeType.Element && reader.Name == listName)
                reader.Read(); // If reader is on the list element enter otherwise expect to be positioned on the first entry!

            do
            {
                if (reader.EOF)
                    return;

                if (reader.NodeType == XmlNodeType.Element)
                {
                    object value = ReadXmlObject(reader);
                    list.Add(value);

                    // Ends a text-only item's element, as in the dictionary loop.
                    if (reader.Name != listName && reader.NodeType == XmlNodeType.EndElement)
                        reader.ReadEndElement();
                }
                else if (reader.NodeType == XmlNodeType.Comment)
                {
                    reader.Read();                 // If this is a comment, ignore it and go to the next node
                }
            } while (!(reader.Name == listName && reader.NodeType == XmlNodeType.EndElement));

            reader.ReadEndElement();
        }

        private object ReadXmlObjectUsingXmlSerializer(XmlReader reader, Type type)
        {
            // XmlSerialization.GetXmlSerializer supplies the serializer for the resolved type, and
            // Deserialize consumes the inner element.
            XmlSerializer serializer = XmlSerialization.GetXmlSerializer(type);
            return serializer.Deserialize(reader);
        }

        private T ReadXmlConvertableObject<T>(XmlReader reader)
        {
            return (T)ReadXmlConvertableObject(reader, typeof(T));
        }

        private object ReadXmlConvertableObject(XmlReader reader, Type type)
        {
            TypeCode convType;
            // The text is read first. ReadString leaves the reader on the element's end tag, whose
            // name is still the element name used below.
            string elementText = reader.ReadString();
            if (type != null)
                convType = Type.GetTypeCode(type);
            else
            {
                string elementName = reader.Name;
                string typeValue = reader.GetAttribute(TYPE);
                // Without an explicit type the element name is the TypeCode name, matched ignoring
                // case. An unknown name makes Enum.Parse throw.
                convType = (TypeCode)Enum.Parse(typeof(TypeCode), elementName, true);
            }

            try
            {
                // Decimal, Double and Single use invariant culture to match the writer, so "2.5"
                // stays 2.5 even under a culture with a comma decimal separator.
                switch (convType)
                {
                    case TypeCode.Boolean:
                        return Convert.ToBoolean(elementText);
                    case TypeCode.Byte:
                        return Convert.ToByte(elementText);
                    case TypeCode.Char:
                        return Convert.ToChar(elementText);
                    case TypeCode.DBNull:
                        return null;
                    case TypeCode.DateTime:
                        return Convert.ToDateTime(elementText);
                    case TypeCode.Decimal:
                        return Convert.ToDecimal(elementText, CultureInfo.InvariantCulture);
                    case TypeCode.Double:
                        return Convert.ToDouble(elementText, CultureInfo.InvariantCulture);
                    case TypeCode.Empty:
                        return null;
                    case TypeCode.Int16:
                        return Convert.ToInt16(elementText);
                    case TypeCode.Int32:
                        return Convert.ToInt32(elementText);
                    case TypeCode.Int64:
                        return Convert.ToInt64(elementText);
                    case TypeCode.Object:
                        // The Object type code returns the raw text unchanged.
                        return elementText;
                    case TypeCode.SByte:
                        return Convert.ToSByte(elementText);
                    case TypeCode.Single:
                        return Convert.ToSingle(elementText, CultureInfo.InvariantCulture);
                    case TypeCode.String:
                        return elementText;
                    case TypeCode.UInt16:
                        return Convert.ToUInt16(elementText);
                    case TypeCode.UInt32:
                        return Convert.ToUInt32(elementText);
                    case TypeCode.UInt64:
                        return Convert.ToUInt64(elementText);
                    default:
                        return null;
                }
            }
            finally
            {
                // Runs even when a conversion throws, moving the reader past the end tag.
                reader.ReadEndElement();
            }
        }

        #region Write

        public XDocument WriteObjectAsXDocument(object obj)
        {
            XDocument xDocument;
            using (MemoryStream xmlStream = new MemoryStream())
            {
                // Writes the complete document, header included, so the loaded XDocument's root is
                // the header element.
                WriteObject(xmlStream, obj);

                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ConformanceLevel = ConformanceLevel.Auto;
                settings.IgnoreWhitespace = true;

                // The writer left the stream at its end. Closing the writer does not close the
                // MemoryStream, because CloseOutput keeps its default of false, so it can be
                // rewound and read here.
                xmlStream.Seek(0, SeekOrigin.Begin);

                // Ignoring whitespace keeps the indentation from becoming text nodes.
                xDocument = XDocument.Load(XmlReader.Create(xmlStream, settings));
            }
            return xDocument;
        }

        /// <summary>
        /// Serialize an object message of a datacontract in XML to to the outStream 
        /// </summary>
        /// <param name="aStream">The outStream - stream write the XML message to</param>
        /// <param name="obj">The object to write as XML</param>
        public void Serialize(Stream aStream, object obj)
        {
            WriteObject(aStream, obj);
        }
        /// <summary>
        /// Serialize an object message of a datacontract in XML to to the outStream 
        /// </summary>
        /// <param name="aStream">The outStream - stream write the XML message to</param>
        /// <param name="obj">The object to write as XML</param>
        public void WriteObject(Stream aStream, object obj)
        {
            XmlWriter writer = null;
            try
            {
                // Opens the header, then writes the one value as its child.
                writer = BeginWriteXmlDocument(aStream, Header);
                WriteXmlObject(writer, obj);
            }
            finally
            {
                // Closes the header and the document, and closes the writer even when a value
                // failed part way through.
                EndWriteXmlDocument(writer);
            }
        }

        internal XmlWriter BeginWriteXmlDocument(Stream xmlStream, string headerElemenetName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.ConformanceLevel = ConformanceLevel.Auto;
            // Indentation only affects layout; the reader ignores whitespace.
            settings.Indent = true;
            XmlWriter writer = XmlWriter.Create(xmlStream, settings);
            writer.WriteStartDocument();
            writer.WriteStartElement(headerElemenetName, NAMESPACE);
            return writer;
        }

        internal void EndWriteXmlDocument(XmlWriter writer)
        {
            try
            {
                // WriteEndElement closes the header, WriteEndDocument closes anything still open,
                // and Close flushes buffered output to the stream.
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            finally
            {
                writer.Close();
            }
        }

        private void WriteXmlConvertableObject(XmlWriter writer, object value, string key)
        {
            // Final fallback of WriteXmlObject, where the runtime type decides the encoding.
            WriteXmlConvertableObject(writer, value, value.GetType(), key, null);
        }

        private void WriteXmlObjectUsingXmlSerializer(XmlWriter writer, object value, string key, string keyName)
        {
            if (keyName == null)
                keyName = "Key";

            // The wrapper carries the optional key and the runtime type's full name, which lets
            // the reader resolve the type and build a matching XmlSerializer.
            writer.WriteStartElement(XMLSERIALIZER, NAMESPACE);
            if (key != null)
                writer.WriteAttributeString(keyName, key);
            writer.WriteAttributeString(TYPE, value.GetType().FullName);

            XmlSerializer serializer = XmlSerialization.GetXmlSerializer(value.GetType());
            serializer.Serialize(writer, value, NS);

            writer.WriteEndElement();
        }

        private void WriteXmlConvertableObject(XmlWriter writer, object value, Type type, string key, string keyName)
        {
            if (keyName == null)
                keyName = "Key";

            // Types without a primitive TypeCode report Object and go to XmlSerializer. The rest
            // become an element named after the TypeCode, so the int 7 becomes an Int32 element
            // with text 7.
            TypeCode convType = Type.GetTypeCode(type);

            if (convType == TypeCode.Object)
            {
                logger.Debug("WriteXmlConvertableObject try using XmlObjectSerializer " + type.Name);
                WriteXmlObjectUsingXmlSerializer(writer, value, key, keyName);
            }
            else
            {
                writer.WriteStartElement(convType.ToString(), NAMESPACE);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                // Invariant culture keeps the decimal point stable, so 2.5 is written as "2.5".
                writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
        }

        internal void WriteXmlObject(XmlWriter writer, object value)
        {
            WriteXmlObject(writer, value, null, null);
        }

        internal void WriteXmlObject(XmlWriter writer, object value, string key, string keyName)
        {
            // Entries use Key by default; contracts pass Member instead.
            if (keyName == null)
                keyName = "Key";

            // A null value becomes an empty Null element carrying the optional key, so a
            // dictionary entry with a null value keeps its key.
            if (value == null)
            {
                writer.WriteStartElement(NULL, NAMESPACE);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                writer.WriteEndElement();
                return;
            }

            if (key == null && value == null)
                throw new ArgumentNullException("value");

            // The branches are tested in order, so specific types must come first. Enums and
            // DateTime are also IConvertible, and the machine data types are cast to
            // IXmlSerializable, so they are caught before those broader checks.
            if (value is Quantity)
            {
                writer.WriteStartElement(QUANTITY, NAMESPACE);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                Quantity q = (Quantity)value;

                // The unit symbol goes in an attribute and ValueUnit is the invariant text. The
                // reader rebuilds the value with new Quantity(value, symbol).
                writer.WriteAttributeString(UNIT, q.Unit.UnitSymbol);
                writer.WriteString(Convert.ToString(q.ValueUnit, CultureInfo.InvariantCulture));
                writer.WriteEndElement();
            }
            else if (value is IMachineObjectData)
            {
                // The object writes its own content inside a wrapper whose name tells the reader
                // which concrete type to create.
                writer.WriteStartElement(MACHINEDATA, NAMESPACE);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                ((IXmlSerializable)value).WriteXml(writer);
                writer.WriteEndElement();
            }
            else if (value is IMachineObjectDescriptionData)
            {
                writer.WriteStartElement(MACHINEDATADESCRIPTION, NAMESPACE);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                ((IXmlSerializable)value).WriteXml(writer);
                writer.WriteEndElement();
            }
            else if (value is IActivityData)
            {
                writer.WriteStartElement(ACTIVITY);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                ((IXmlSerializable)value).WriteXml(writer);
                writer.WriteEndElement();
            }
            else if (value is MachineObjectReference)
            {
                writer.WriteStartElement(MACHINEREFERENCE);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                ((IXmlSerializable)value).WriteXml(writer);
                writer.WriteEndElement();
            }
            else if (value is IParameterDescription)
            {
                writer.WriteStartElement(PARAMETER);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                ParameterDescriptionXmlSerializer.WriteXml(writer, (IParameterDescription)value);
                writer.WriteEndElement();
            }
            else if (value is IXmlSerializable)
            {
                writer.WriteStartElement(IXMLSERIALIZABLE);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                // The full type name lets the reader create the object through
                // CreateDataContractObject and call its ReadXml.
                writer.WriteAttributeString(TYPE, value.GetType().FullName);
                ((IXmlSerializable)value).WriteXml(writer);
                bool isStatusMessage = value is StatusMessage;
                if (!isStatusMessage)
                    writer.WriteEndElement();
                // Else WriteEndDocument will not close all open elements !!!!! Dont end it here!
            }
            else if (value is XDocument)
            {
                writer.WriteStartElement(XDOCUMENT);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                // Only the root element is copied. A document without a root produces an empty
                // XDocument element.
                XElement xml = ((XDocument)value).Root;
                if (xml != null)
                    xml.WriteTo(writer);
                writer.WriteEndElement();
            }
            else if (value is Uri)
            {
                writer.WriteStartElement(URI);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                writer.WriteString(value.ToString());
                writer.WriteEndElement();
            }
            else if (value is Enum)
            {
                writer.WriteStartElement(ENUM);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                // The full type name and the value's name text are exactly what the reader passes
                // to Enum.Parse.
                writer.WriteAttributeString(TYPE, value.GetType().FullName);
                writer.WriteValue(value.ToString());
                writer.WriteEndElement();
            }
            else if (value is Guid)
            {
                writer.WriteStartElement(GUID);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                writer.WriteString(((Guid)value).ToString());
                writer.WriteEndElement();
            }
            else if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                // Utc values use the zone-less pattern under DateUtc. Local and Unspecified kinds
                // both use the Date pattern with its offset.
                switch (dt.Kind)
                {
                    case DateTimeKind.Utc:
                        writer.WriteStartElement(DATETIMEUTC);
                        if (key != null)
                            writer.WriteAttributeString(keyName, key);
                        writer.WriteValue(dt.ToString(DATETIMEUTCPattern, CultureInfo.InvariantCulture));
                        break;
                    default:
                        writer.WriteStartElement(DATETIME);
                        if (key != null)
                            writer.WriteAttributeString(keyName, key);
                        writer.WriteValue(dt.ToString(DATETIMEPattern, CultureInfo.InvariantCulture));
                        break;
                }
                writer.WriteEndElement();
            }
            else if (value is byte[])
            {
                writer.WriteStartElement(BYTEARRAY);
                if (key != null)
                    writer.WriteAttributeString(keyName, key);
                // Base64 text, decoded with Convert.FromBase64String on reading.
                writer.WriteString(Convert.ToBase64String((byte[])value));
                writer.WriteEndElement();
            }
            else if (value is IConvertible || (value is Guid))
            {
                // Remaining primitives and strings, each written as a TypeCode-named element.
                WriteXmlConvertableObject(writer, value, value.GetType(), key, keyName);
            }
            else if (value is IDictionary)
            {
                // IDictionary is tested before IList, so a type implementing both is written as a
                // dictionary.
                WriteXmlDictionary(writer, (IDictionary)value, key, keyName);
            }
            else if (value is IList)
            {
                WriteXmlList(writer, (IList)value, key, keyName);
            }
            else
            {
                Dictionary<string, object> memberValues = null;
                // Values the reflector recognizes as data contracts are written member by member.
                // Anything else falls back to the convertible path, which uses XmlSerializer for
                // TypeCode.Object.
                if (PalPlusDataContractReflector.TryGetDataMemberValuesForContract(value, out memberValues))
                    WriteXmlContract(writer, memberValues, value.GetType(), key, keyName);
                else
                {
                    try
                    {
                        WriteXmlConvertableObject(writer, value, key);
                    }
                    catch (Exception e)
                    {
                        // The exception is logged and then rethrown unchanged, so callers still
                        // see the original failure.
                        logger.DebugException(e.Message, e);
                        throw;
                    }
                }
            }
        }

        private static void WriteTypeAttribute(XmlWriter writer, Type dictType)
        {
            // Generic types list their argument names, so Dictionary<string,int> gives
            // "System.String,System.Int32", the form ReadXmlObject splits on commas. Other types
            // write their own full name.
            if (dictType.IsGenericType)
            {
                StringBuilder sb = new StringBuilder();
                Type[] gTypes = dictType.GetGenericArguments();
                for (int index = 0; index < gTypes.Length; index++)
                {
                    Type gType = gTypes[index];
                    sb.Append(gType.FullName);
                    if (index < gTypes.Length - 1)
                        sb.Append(",");
                }
                writer.WriteAttributeString(TYPE, sb.ToString());
            }
            else
            {
                writer.WriteAttributeString(TYPE, dictType.FullName);
            }
        }

        internal void WriteXmlDictionary(XmlWriter writer, IDictionary dictionary, string referencedDictionaryKey, string keyName)
        {
            writer.WriteStartElement(DICTIONARY, NAMESPACE);
            if (referencedDictionaryKey != null)
                writer.WriteAttributeString(keyName ?? "Key", referencedDictionaryKey);

            WriteTypeAttribute(writer, dictionary.GetType());
            // Each key is written with ToString and must be parseable back by its type's
            // TypeDescriptor converter on reading. Null values are written as Null entries.
            foreach (object key in dictionary.Keys)
            {
                object entryValue = dictionary[key];
                WriteXmlObject(writer, entryValue, key.ToString(), null);
            }
            writer.WriteEndElement();
        }

        internal void WriteXmlContract(XmlWriter writer, IDictionary dictionary, Type memberType, string referencedDictionaryKey, string keyName)
        {
            if (memberType == null)
                throw new ArgumentNullException("memberType");

            writer.WriteStartElement(DATACONTRACT, NAMESPACE);
            if (referencedDictionaryKey != null)
                writer.WriteAttributeString(keyName ?? "Key", referencedDictionaryKey);

            // FullName carries no assembly name, so the reader resolves it through an alias or
            // TypeHelper.GetType.
            writer.WriteAttributeString(TYPE, memberType.FullName);

            foreach (object key in dictionary.Keys)
            {
                object memberValue = dictionary[key];
                // Null members are not written at all.
                if (memberValue != null)
                    WriteXmlObject(writer, memberValue, key.ToString(), "Member");
            }
            writer.WriteEndElement();
        }

        internal void WriteXmlList(XmlWriter writer, IList list, string dictionaryKey, string keyName)
        {
            writer.WriteStartElement(LIST, NAMESPACE);
            if (dictionaryKey != null)
                writer.WriteAttributeString(keyName ?? "Key", dictionaryKey);

            // Non-generic lists get no Type attribute.
            if (list.GetType().IsGenericType)
                WriteTypeAttribute(writer, list.GetType());

            foreach (object item in list)
            {
                // List items are written without keys.
                WriteXmlObject(writer, item);
            }
            writer.WriteEndElement();
        }
        /// <summary>
        /// Expects a gzip stream whose first four bytes hold the uncompressed length, written by
        /// Compress in BitConverter byte order. Null input returns null.
        /// </summary>
        internal static byte[] Decompress(byte[] buffer)
        {
            if (buffer == null)
                return null;

            using (MemoryStream stream = new MemoryStream(buffer))
            {
                using (GZipStream gzipStream = new GZipStream(stream, CompressionMode.Decompress))
                {
                    byte[] lengthBytes = new byte[4];
                    gzipStream.Read(lengthBytes, 0, 4);
                    int count = BitConverter.ToInt32(lengthBytes, 0);
                    byte[] decompressed = new byte[count];
                    int offset = 0;
                    int read;
                    // Read may return fewer bytes than requested. Looping accumulates data until
                    // count bytes arrive or the stream reports no more.
                    while (offset < count && (read = gzipStream.Read(decompressed, offset, count - offset)) > 0)
                        offset += read;
                    return decompressed;
                }
            }
        }

        /// <summary>
        /// Gzips a four-byte length prefix followed by the data, the layout Decompress reads back.
        /// Null input returns null.
        /// </summary>
        internal static byte[] Compress(byte[] data)
        {
            if (data == null)
                return null;

            using (MemoryStream stream = new MemoryStream())
            {
                using (GZipStream gzipStream = new GZipStream(stream, CompressionMode.Compress))
                {
                    // The prefix uses platform byte order, so a 10-byte input becomes 14 bytes
                    // before compression.
                    byte[] lengthBytes = BitConverter.GetBytes(data.Length);
                    gzipStream.Write(lengthBytes, 0, 4);
                    gzipStream.Write(data, 0, data.Length);
                }
                // Runs after the GZipStream is disposed, so the final compressed block has been
                // written. ToArray still works on a closed MemoryStream.
                return stream.ToArray();
            }
        }
        #endregion
        /// <summary>
        /// Non-generic dictionaries and string or object key types keep the text key. Other key
        /// types are parsed by their TypeDescriptor converter with invariant culture, so "42"
        /// becomes the int 42.
        /// </summary>
        private static object ConvertDictionaryKey(IDictionary dictionary, string key)
        {
            Type dictType = dictionary.GetType();
            if (!dictType.IsGenericType)
                return key;
            Type keyType = dictType.GetGenericArguments()[0];
            if (keyType == typeof(string) || keyType == typeof(object))
                return key;
            return System.ComponentModel.TypeDescriptor.GetConverter(keyType).ConvertFromInvariantString(key);
        }

        private static bool HasDefaultConstructor(Type type)
        {
            return type.IsValueType || type.GetConstructor(new Type[0]) != null;
        }

        /// <summary>
        /// Null arguments select the parameterless constructor, which with the class's bindings may
        /// be non-public. Value types get their default instance.
        /// </summary>
        private static object CreateDataContractObject(Type type)
        {
            return Activator.CreateInstance(type, bindings, null, null, CultureInfo.InvariantCulture);
        }
    }
}
