/*
 * Data types of memory map fields; the XmlEnum names give the lowercase spelling used in XML.
 */
using System.Xml.Serialization;

namespace Telbezo.Palplus.Base.SmartInterface
{
    public enum SmartInterfaceMemoryMapFieldType
    {
        [XmlEnum(Name = "bool")]
        Boolean = 1,
        [XmlEnum(Name = "int8")]
        Int8 = 2,
        [XmlEnum(Name = "uint8")]
        UInt8 = 3,
        [XmlEnum(Name = "int16")]
        Int16 = 4,
        [XmlEnum(Name = "uint16")]
        UInt16 = 5,
        [XmlEnum(Name = "int32")]
        Int32 = 6,
        [XmlEnum(Name = "uint32")]
        UInt32 = 7,
        [XmlEnum(Name = "float")]
        Float = 8,
        /// <summary>
        /// Fixed-width scalars take the values 1 to 8, while String (256) and Binary (512) sit
        /// apart as single higher bits.
        /// </summary>
        [XmlEnum(Name = "string")]
        String = 256,
        [XmlEnum(Name = "binary")]
        Binary = 512
    }
}
