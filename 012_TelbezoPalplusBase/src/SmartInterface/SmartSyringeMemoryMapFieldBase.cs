/*
 * Base for memory map field descriptions. The concrete class supplies the metadata properties and
 * the binary record, and this class turns values to and from the bytes stored for the field. A
 * field is a quantity when its Type is numeric and it has a Unit, and a date when its Type is
 * integral and DisplayUnit is "date". ToBytes turns a Quantity or DateTime into its raw number and
 * then encodes it. FromBytes decodes the bytes and wraps the result back. Quantity and date
 * conversions go through a SmartInterfaceTypesConverter built on this field.
 */
using System;
using System.IO;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;
using System.Xml.Serialization;
namespace Telbezo.Palplus.Base.SmartInterface
{
    public abstract class SmartSyringeMemoryMapFieldBase : ISmartInterfaceMemoryMapField
    {
        private readonly SmartInterfaceTypesConverter _smartInterfaceTypesConverter;
        #region Serializable Properties

        public abstract object GetId();
        public abstract void SetId(object id);

        [XmlIgnore]
        public abstract String Name { get; set; }

        [XmlIgnore]
        public abstract String DisplayName { get; set; }

        public abstract object GetAddress();
        public abstract void SetAddress(object address);

        [XmlIgnore]
        public abstract SmartInterfaceMemoryMapFieldType Type { get; set; }

        [XmlIgnore]
        public abstract UInt16 Size { get; set; }

        [XmlIgnore]
        public abstract String Unit { get; set; }

        [XmlIgnore]
        public abstract UInt16 Precision { get; set; }

        [XmlIgnore]
        public abstract String DisplayUnit { get; set; }

        [XmlIgnore]
        public abstract object DefaultValue { get; set; }

        [XmlIgnore]
        public abstract byte Tag { get; set; }

        [XmlIgnore]
        public abstract bool Cacheable { get; set; }

        [XmlIgnore]
        public abstract bool DelayedWrite { get; set; }

        [XmlIgnore]
        public abstract BlankFieldPolicy BlankFieldPolicy { get; set; }

        #endregion

        public abstract void Serialize(BinaryWriter writer);

        protected SmartSyringeMemoryMapFieldBase()
        {
            // The converter keeps this field and reads its properties on each call. Values set
            // after construction, such as those from XML deserialization, are therefore used.
            _smartInterfaceTypesConverter = new SmartInterfaceTypesConverter(this);
        }

        public virtual bool IsQuantity
        {
            get { return Type.IsNumericType() && !String.IsNullOrEmpty(Unit); }
        }

        public virtual bool IsDate
        {
            get
            {
                {
                    // The comparison ignores case, so "Date" or "DATE" also mark a date field.
                    return Type.IsIntegralType() && !String.IsNullOrEmpty(DisplayUnit) &&
                           DisplayUnit.Equals("date", StringComparison.InvariantCultureIgnoreCase);
                }
            }
        }

        /// <summary>
        /// Returns the boxed typed value rather than bytes, with the same type checks and
        /// truncation rules.
        /// </summary>
        public virtual Object ToRaw(Object value)
        {
            return _smartInterfaceTypesConverter.ToRaw(value);
        }

        public virtual byte[] ToBytes(Object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // A quantity field takes only a Quantity, which is turned into its number in Unit. Any
            // other field rejects a Quantity with ArgumentException.
            if (IsQuantity)
            {
                if (!(value is Quantity))
                {
                    throw new ArgumentException(string.Format("value must be of type {0}", typeof (Quantity).FullName),
                                                              "value");
                }
                value = FromQuantity((Quantity) value);
            }
            else if(value is Quantity)
            {
                throw new ArgumentException(string.Format("value must be of type {0}", Type),
                                                          "value");
            }

            // Dates follow the same rule. A date field needs a DateTime, which FromDate turns into
            // a day number, and a DateTime passed to any other field throws.
            if (IsDate)
            {
                if (!(value is DateTime))
                {
                    throw new ArgumentException(string.Format("value must be of type {0}", typeof(DateTime).FullName),
                                                              "value");
                }
                value = FromDate((DateTime)value);
            }
            else if (value is DateTime)
            {
                throw new ArgumentException(string.Format("value must be of type {0}", Type),
                                                          "value");
            }

            // The bytes come from BitConverter in machine byte order. The Convert calls throw
            // OverflowException when the value does not fit the Type.
            switch (Type)
            {
                case SmartInterfaceMemoryMapFieldType.Boolean:
                    return BitConverter.GetBytes(Convert.ToBoolean(value));
                case SmartInterfaceMemoryMapFieldType.Int8:
                    return BitConverter.GetBytes(Convert.ToSByte(value));
                case SmartInterfaceMemoryMapFieldType.UInt8:
                    return BitConverter.GetBytes(Convert.ToByte(value));
                case SmartInterfaceMemoryMapFieldType.Int16:
                    return BitConverter.GetBytes(Convert.ToInt16(value));
                case SmartInterfaceMemoryMapFieldType.UInt16:
                    return BitConverter.GetBytes(Convert.ToUInt16(value));
                case SmartInterfaceMemoryMapFieldType.Int32:
                    return BitConverter.GetBytes(Convert.ToInt32(value));
                case SmartInterfaceMemoryMapFieldType.UInt32:
                    return BitConverter.GetBytes(Convert.ToUInt32(value));
                case SmartInterfaceMemoryMapFieldType.Float:
                    // Rounded to Precision decimal places before encoding, so 2.71828 with
                    // Precision 3 is stored as 2.718. A Precision above 15 makes Math.Round throw.
                    return BitConverter.GetBytes(Convert.ToSingle(Math.Round(Convert.ToSingle(value), Precision)));
                case SmartInterfaceMemoryMapFieldType.String:
                    var stringValue = (String) value;
                    // ASCII text cut to Size characters, so "ABCDEFGH" with Size 5 gives the 5
                    // bytes of "ABCDE". Characters outside ASCII become "?".
                    return System.Text.Encoding.ASCII.GetBytes(stringValue.Substring(0, Math.Min(stringValue.Length, Size)));
                case SmartInterfaceMemoryMapFieldType.Binary:
                    // Returns the given array itself, with no length check against Size.
                    return (byte[])value;
                default:
                    throw new ArgumentOutOfRangeException("Type");
            }
        }

        /// <summary>
        /// Reads from offset 0 of value, and length is used only by String fields as the number of
        /// bytes to decode. The array must hold enough bytes for the Type, for example 4 for Int32,
        /// or BitConverter throws.
        /// </summary>
        public virtual object FromBytes(Byte[] value, int length)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            object result = null;
            switch (Type)
            {
                case SmartInterfaceMemoryMapFieldType.Boolean:
                    result = BitConverter.ToBoolean(value, 0);
                    break;
                case SmartInterfaceMemoryMapFieldType.Int8:
                    // Reads the byte as signed, so 0xFF becomes -1 and 0x80 becomes -128.
                    result = unchecked((SByte)value[0]);
                    break;
                case SmartInterfaceMemoryMapFieldType.UInt8:
                    result = value[0];
                    break;
                case SmartInterfaceMemoryMapFieldType.Int16:
                    result = BitConverter.ToInt16(value, 0);
                    break;
                case SmartInterfaceMemoryMapFieldType.UInt16:
                    result = BitConverter.ToUInt16(value, 0);
                    break;
                case SmartInterfaceMemoryMapFieldType.Int32:
                    result = BitConverter.ToInt32(value, 0);
                    break;
                case SmartInterfaceMemoryMapFieldType.UInt32:
                    result = BitConverter.ToUInt32(value, 0);
                    break;
                case SmartInterfaceMemoryMapFieldType.Float:
                    // Math.Round works in double here, so the boxed result for a Float field is a
                    // Double rounded to Precision places.
                    result = Math.Round(BitConverter.ToSingle(value, 0), Precision);
                    break;
                case SmartInterfaceMemoryMapFieldType.String:
                    result = System.Text.Encoding.ASCII.GetString(value, 0, length);
                    break;
                case SmartInterfaceMemoryMapFieldType.Binary:
                    // Returns the caller's array itself, whatever length is passed.
                    result = value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Type");
            }
            // Wrapping happens after decoding and follows the order ToBytes checks, quantities
            // first and then dates.
            if (IsQuantity)
            {
                result = ToQuantity(Convert.ToDouble(result));
            }
            else if(IsDate)
            {
                result = ToDate(Convert.ToUInt32(result));
            }
            return result;
        }

        

        public virtual Quantity ToQuantity(Double value)
        {
            return _smartInterfaceTypesConverter.ToQuantity(value);
        }

        public virtual Double FromQuantity(Quantity value)
        {
            return _smartInterfaceTypesConverter.FromQuantity(value);
        }

        public virtual DateTime ToDate(UInt32 value)
        {
            return _smartInterfaceTypesConverter.ToDate(value);           
        }

        public virtual UInt32 FromDate(DateTime value)
        {
            return _smartInterfaceTypesConverter.FromDate(value);
        }

        /// <summary>
        /// Gives the type callers pass for this field. Quantity and DateTime take precedence over
        /// the raw Type, in the same order ToBytes checks them.
        /// </summary>
        public Type GetFrameworkType()
        {
            if (IsQuantity)
            {
                return typeof(Quantity);
            }
            if (IsDate)
            {
                return typeof(DateTime);
            }

            switch (Type)
            {
                case SmartInterfaceMemoryMapFieldType.Boolean:
                    return typeof(Boolean);
                case SmartInterfaceMemoryMapFieldType.Int8:
                    return typeof(SByte);
                case SmartInterfaceMemoryMapFieldType.UInt8:
                    return typeof(Byte);
                case SmartInterfaceMemoryMapFieldType.Int16:
                    return typeof(Int16);
                case SmartInterfaceMemoryMapFieldType.UInt16:
                    return typeof(UInt16);
                case SmartInterfaceMemoryMapFieldType.Int32:
                    return typeof(Int32);
                case SmartInterfaceMemoryMapFieldType.UInt32:
                    return typeof(UInt32);
                case SmartInterfaceMemoryMapFieldType.Float:
                    return typeof(Single);
                case SmartInterfaceMemoryMapFieldType.String:
                    return typeof(String);
                case SmartInterfaceMemoryMapFieldType.Binary:
                    return typeof(byte[]);
                default:
                    throw new ArgumentOutOfRangeException("Type");
            }
        }
    }
}
