/*
 * Holds the hardware version 2 SPME memory map, made of a checksum mask and an ordered field list,
 * deserialized from an XML resource embedded in the assembly. Load parses the XML, builds the id
 * and name lookup tables, and rejects a map whose hwVersion attribute is not 2. Serialize writes
 * the mask and then each field record in list order. The indexers find fields through the tables
 * built at load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using System.Linq;
using Telbezo.Palplus.Base.Exceptions;
namespace Telbezo.Palplus.Base.SmartInterface
{
    [XmlRoot(ElementName = "SmartSpmeMemoryMap")]
    public class SmartSpmeMemoryMapHwVersion2 : ISmartInterfaceMemoryMap
    {
        #region Serializable Properties

        private const int HARDWARE_VERSION = 2;
        [XmlAttribute(AttributeName = "hwVersion")]
        public int HwVersion { get; set; }

        [XmlIgnore]
        public UInt32 ChecksumMask { get; set; }

        [XmlAttribute(AttributeName = "checksumMask")]
        public String ChecksumMaskHex
        {
            // Lowercase hex with a 0x prefix, so 255 gives "0xff". The setter parses base 16 and
            // accepts that prefix.
            get { return "0x" + ChecksumMask.ToString("x"); }
            set { ChecksumMask = Convert.ToUInt32(value, 16); }
        }
        

        #endregion

        IEnumerable<ISmartInterfaceMemoryMapField> ISmartInterfaceMemoryMap.Fields
        {
            get { return Fields.Cast<ISmartInterfaceMemoryMapField>(); }
        }

        [XmlElement(ElementName = "field")]
        public List<SmartSpmeMemoryMapFieldHwVersion2> Fields { get; set; }

        private readonly Dictionary<UInt16, SmartSpmeMemoryMapFieldHwVersion2> idToFieldIndex = new Dictionary<ushort, SmartSpmeMemoryMapFieldHwVersion2>();
        private readonly Dictionary<String, UInt16> nameToIdIndex = new Dictionary<string, ushort>();

        private SmartSpmeMemoryMapHwVersion2()
        {
            Fields = new List<SmartSpmeMemoryMapFieldHwVersion2>();
        }

        public static SmartSpmeMemoryMapHwVersion2 Load()
        {
            using (var reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Telbezo.Palplus.Base.SmartInterface.MemoryMapHwVersion2.SmartSpmeMemoryMapHwVersion2.xml")))
            {
                return Load(reader);
            }
        }

        public void Validate()
        {
            FieldsValidator.ValidatePrecisionOfIntegerTypeFields(Fields.Cast<ISmartInterfaceMemoryMapField>());
        }

        private static SmartSpmeMemoryMapHwVersion2 Load(StreamReader rs)
        {
            var serializer = new XmlSerializer(typeof(SmartSpmeMemoryMapHwVersion2));
            var map = (SmartSpmeMemoryMapHwVersion2)serializer.Deserialize(rs);
            // The indexes are built only here, before the version check, and reflect Fields as
            // loaded. Fields added to the list later are not found by the indexers.
            map.UpdateIndexes();

            if(map.HwVersion != HARDWARE_VERSION)
            {
                throw new PalInvalidOperationException("Smart interface memory map hardware version mismatch");
            }

            return map;
        }

        public void Serialize(BinaryWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            // ChecksumMask comes first as a 4-byte value, followed by the field records.
            writer.Write(ChecksumMask);
            foreach (var field in Fields)
            {
                field.Serialize(writer);
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate id or name, so Load fails on a
        /// map that has one.
        /// </summary>
        private void UpdateIndexes()
        {
            idToFieldIndex.Clear();
            nameToIdIndex.Clear();
            foreach (var field in Fields)
            {
                idToFieldIndex.Add(field.Id, field);
                nameToIdIndex.Add(field.Name, field.Id);
            }
        }

        /// <summary>
        /// The key must be a boxed UInt16, because unboxing another type throws
        /// InvalidCastException. An unknown id gives null.
        /// </summary>
        public ISmartInterfaceMemoryMapField this[object fieldId]
        {
            get
            {
                SmartSpmeMemoryMapFieldHwVersion2 memoryMapField;
                if (idToFieldIndex.TryGetValue((UInt16)fieldId, out memoryMapField))
                {
                    return memoryMapField;
                }
                return null;
            }
        }

        /// <summary>
        /// Resolves the name to an id and then looks up that id. An unknown name gives null.
        /// </summary>
        public ISmartInterfaceMemoryMapField this[string fieldName]
        {
            get
            {
                UInt16 fieldId;
                if (nameToIdIndex.TryGetValue(fieldName, out fieldId))
                {
                    return this[(object)fieldId];
                }
                return null;
            }
        }
    }
}
