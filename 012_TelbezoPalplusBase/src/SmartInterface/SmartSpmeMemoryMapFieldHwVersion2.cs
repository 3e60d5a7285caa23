/*
 * Describes one field of the hardware version 2 SPME memory map as read from XML attributes, with
 * a 16-bit id and a 16-bit address. The base class supplies the value conversions. This class adds
 * the XML binding, parses the defaultValue text into a typed default, and writes the compact
 * binary record that SmartSpmeMemoryMapHwVersion2.Serialize emits after the checksum mask.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;
namespace Telbezo.Palplus.Base.SmartInterface
{
    public class SmartSpmeMemoryMapFieldHwVersion2 :
        SmartSyringeMemoryMapFieldBase
    {
        #region  Specific Serialize/Deserialize Properties

        [XmlAttribute(AttributeName = "id")]
        public UInt16 Id { get; set; }

        public override object GetId()
        {
            return Id;
        }

        /// <summary>
        /// The object must be a boxed UInt16, because unboxing any other type throws
        /// InvalidCastException. SetAddress follows the same rule.
        /// </summary>
        public override void SetId(object id)
        {
            Id = (UInt16)id;
        }

        [XmlAttribute(AttributeName = "name")]
        public override String Name { get; set; }

        [XmlAttribute(AttributeName = "displayName")]
        public override String DisplayName { get; set; }

        [XmlAttribute(AttributeName = "address")]
        public UInt16 Address { get; set; }

        public override object GetAddress()
        {
            return Address;
        }

        public override void SetAddress(object address)
        {
            Address = (UInt16) address;
        }

        [XmlAttribute(AttributeName = "type")]
        public override SmartInterfaceMemoryMapFieldType Type { get; set; }

        [XmlAttribute(AttributeName = "size")]
        public override ushort Size{ get; set; }

        [XmlAttribute(AttributeName = "unit")]
        public override String Unit { get; set; }

        [XmlAttribute(AttributeName = "precision")]
        public override UInt16 Precision { get; set; }

        [XmlAttribute(AttributeName = "displayUnit")]
        public override String DisplayUnit { get; set; }

        [XmlAttribute(AttributeName = "defaultValue")]
        public String DefaultValueString { get; set; }

        [XmlIgnore]
        public override object DefaultValue
        {
            // Parses DefaultValueString according to Type, with Float read in the invariant
            // culture so that "1.5" means 1.5 everywhere. A missing attribute becomes an empty
            // string. That gives "" for a String field and an empty array for a Binary field, but
            // the Boolean and integer conversions throw FormatException on it.
            get
            {
                Object value = null;
                var valueString = DefaultValueString ?? string.Empty;
                switch (Type)
                {
                    case SmartInterfaceMemoryMapFieldType.Boolean:
                        value = Convert.ToBoolean(valueString);
                        break;
                    case SmartInterfaceMemoryMapFieldType.Int8:
                        value = Convert.ToSByte(valueString);
                        break;
                    case SmartInterfaceMemoryMapFieldType.UInt8:
                        value = Convert.ToByte(valueString);
                        break;
                    case SmartInterfaceMemoryMapFieldType.Int16:
                        value = Convert.ToInt16(valueString);
                        break;
                    case SmartInterfaceMemoryMapFieldType.UInt16:
                        value = Convert.ToUInt16(valueString);
                        break;
                    case SmartInterfaceMemoryMapFieldType.Int32:
                        value = Convert.ToInt32(valueString);
                        break;
                    case SmartInterfaceMemoryMapFieldType.UInt32:
                        value = Convert.ToUInt32(valueString);
                        break;
                    case SmartInterfaceMemoryMapFieldType.Float:
                        value = Convert.ToSingle(valueString, CultureInfo.InvariantCulture);
                        break;
                    case SmartInterfaceMemoryMapFieldType.String:
                        value = valueString;
                        break;
                    case SmartInterfaceMemoryMapFieldType.Binary:
                        // Binary defaults are the ASCII bytes of the attribute text.
                        value = System.Text.Encoding.ASCII.GetBytes(valueString);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The parsed raw value is then wrapped the same way as a value read back. A number
                // with a Unit becomes a Quantity, and a date field's day number becomes a
                // DateTime.
                if (IsQuantity)
                {
                    value = ToQuantity(Convert.ToDouble(value));
                }
                else if (IsDate)
                {
                    value = ToDate(Convert.ToUInt32(value));
                }
                return value;
            }
            // Stores the value's invariant-culture text (a byte array's ASCII text), which the getter
            // parses again. A Quantity or DateTime stored here must parse back as the field's raw type.
            set { DefaultValueString = value is byte[] ? System.Text.Encoding.ASCII.GetString((byte[])value) : value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : string.Empty; }
        }

        [XmlAttribute(AttributeName = "tag")]
        public override byte Tag { get; set; }

        [XmlAttribute(AttributeName = "cacheable")]
        public override bool Cacheable { get; set; }

        [XmlAttribute(AttributeName = "delayedWrite")]
        public override bool DelayedWrite { get; set; }

        [XmlAttribute(AttributeName = "blankFieldPolicy")]
        public override BlankFieldPolicy BlankFieldPolicy { get; set; }
        #endregion

        /// <summary>
        /// Writes the record with Id, Address and Type as 16-bit values, Size only for String and
        /// Binary fields, then a flags byte and Tag. That makes 8 bytes for a fixed-size field and
        /// 10 for a String or Binary field. Name, units, precision and the default are not written.
        /// </summary>
        public override void Serialize(BinaryWriter writer)
        {
            if (writer == null) throw new ArgumentNullException("writer");
            writer.Write(Id);
            writer.Write(Address);
            writer.Write((ushort)Type);
            if (Type == SmartInterfaceMemoryMapFieldType.String ||
                Type == SmartInterfaceMemoryMapFieldType.Binary)
            {
                writer.Write(Size);
            }
            // Bit 0 marks BlankFieldPolicy.BlankAsRegularValue, and the other bits stay 0.
            Byte flags = 0;
            if (BlankFieldPolicy == BlankFieldPolicy.BlankAsRegularValue)
            {
                flags |= (1 << 0);
            }
            writer.Write(flags);
            writer.Write(Tag);
        }
    }
}
