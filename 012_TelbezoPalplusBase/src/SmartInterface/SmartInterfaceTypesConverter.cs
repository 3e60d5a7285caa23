/*
 * Converts values between the typed form callers use and the raw form stored for one memory map
 * field, using that field's Type, Unit, DisplayUnit, Precision and Size. ToRaw checks the value
 * against the field's kind, turns a Quantity or DateTime into a number through FromQuantity or
 * FromDate, and then coerces it to the storage type. ToQuantity and ToDate go the other way for
 * values read back. The field is read on every call, so later changes to its properties take
 * effect.
 */
using System;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Units;
namespace Telbezo.Palplus.Base.SmartInterface
{
    public sealed class SmartInterfaceTypesConverter
    {
        /// <summary>
        /// Origin of the day numbering for date fields. FromDate maps Date1 to 1, and ToDate maps
        /// both 0 and 1 back to Date1.
        /// </summary>
        private static readonly DateTime Date1 = new DateTime(2000, 01, 01, 00, 00, 00);
        private readonly ISmartInterfaceMemoryMapField _smartSyringeMemoryMapField;
        public SmartInterfaceTypesConverter(ISmartInterfaceMemoryMapField smartSyringeMemoryMapField)
        {
            _smartSyringeMemoryMapField = smartSyringeMemoryMapField;
        }

        public object ToRaw(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            object raw;
            // A quantity field takes only a Quantity and a date field only a DateTime. Any other
            // field rejects both with ArgumentException.
            if (_smartSyringeMemoryMapField.IsQuantity)
            {
                if (!(value is Quantity))
                {
                    throw new ArgumentException(string.Format("value must be of type {0}", typeof(Quantity).FullName),
                                                              "value");
                }
                raw = FromQuantity((Quantity)value);
            }
            else if (_smartSyringeMemoryMapField.IsDate)
            {
                if (!(value is DateTime))
                {
                    throw new ArgumentException(string.Format("value must be of type {0}", typeof(DateTime).FullName),
                                                              "value");
                }
                raw = FromDate((DateTime)value);
            }
            else
            {
                if ((value is Quantity) || (value is DateTime))
                {
                    throw new ArgumentException(string.Format("value must be of type {0}", _smartSyringeMemoryMapField.Type),
                                                              "value");
                }
                raw = value;
            }

            // The Convert calls throw OverflowException when the value does not fit the type, as
            // with 300 for a UInt8 field.
            switch (_smartSyringeMemoryMapField.Type)
            {
                case SmartInterfaceMemoryMapFieldType.Boolean:
                    return Convert.ToBoolean(raw);
                case SmartInterfaceMemoryMapFieldType.Int8:
                    return Convert.ToSByte(raw);
                case SmartInterfaceMemoryMapFieldType.UInt8:
                    return Convert.ToByte(raw);
                case SmartInterfaceMemoryMapFieldType.Int16:
                    return Convert.ToInt16(raw);
                case SmartInterfaceMemoryMapFieldType.UInt16:
                    return Convert.ToUInt16(raw);
                case SmartInterfaceMemoryMapFieldType.Int32:
                    return Convert.ToInt32(raw);
                case SmartInterfaceMemoryMapFieldType.UInt32:
                    return Convert.ToUInt32(raw);
                case SmartInterfaceMemoryMapFieldType.Float:
                    // Rounded to Precision decimal places, so 1.23456 with Precision 2 gives 1.23.
                    return Convert.ToSingle(Math.Round(Convert.ToSingle(raw), _smartSyringeMemoryMapField.Precision));
                case SmartInterfaceMemoryMapFieldType.String:
                    {
                        var stringValue = (String)raw;
                        // A string longer than Size is cut to Size characters, and a shorter one
                        // is kept whole.
                        return stringValue.Substring(0, Math.Min(stringValue.Length, _smartSyringeMemoryMapField.Size));
                    }
                case SmartInterfaceMemoryMapFieldType.Binary:
                    return (byte[])raw;
                default:
                    throw new ArgumentOutOfRangeException("Type");
            }
        }

        public Quantity ToQuantity(Double value)
        {
            if (!_smartSyringeMemoryMapField.Type.IsNumericType())
            {
                throw new PalSmartInterfaceException("Field Type must be a numeric type");
            }

            // When both units are set, the number is taken in Unit and converted to DisplayUnit.
            // Without a Unit, the quantity has no unit.
            if (!String.IsNullOrEmpty(_smartSyringeMemoryMapField.Unit))
            {
                if (!String.IsNullOrEmpty(_smartSyringeMemoryMapField.DisplayUnit))
                {
                    return new Quantity(value, _smartSyringeMemoryMapField.Unit).ConvertTo(_smartSyringeMemoryMapField.DisplayUnit);
                }
                else
                {
                    return new Quantity(value, _smartSyringeMemoryMapField.Unit);
                }
            }
            else
            {
                return new Quantity(value, "");
            }
        }

        public Double FromQuantity(Quantity value)
        {
            if (!_smartSyringeMemoryMapField.Type.IsNumericType())
            {
                throw new PalSmartInterfaceException("Field Type must be a numeric type");
            }

            // Converts into the stored Unit and returns that number. The float cast rounds it to
            // single precision before it widens back to Double.
            if (!String.IsNullOrEmpty(_smartSyringeMemoryMapField.Unit))
            {
                Quantity siQuantity = value.ConvertTo(_smartSyringeMemoryMapField.Unit);
                return (float)siQuantity.ValueUnit;
            }
            else
            {
                return (float)value.ValueSI;
            }
        }

        public UInt32 FromDate(DateTime value)
        {
            if (value < Date1)
            {
                throw new ArgumentOutOfRangeException("value",
                                                      string.Format("value must be equal or greater than {0}",
                                                                    Date1));
            }
            if (!_smartSyringeMemoryMapField.Type.IsIntegralType())
            {
                throw new PalSmartInterfaceException("Field Type must be an integral type");
            } 
            // Counts whole days elapsed plus one and drops any part of a day, so Date1 plus 1.5
            // days gives 1 + 1 = 2.
            Int32 totalDays = (int) (value - Date1).TotalDays + 1;
            if (totalDays < 0)
            {
                return 0;
            }
            return (UInt32) totalDays;
        }

        public DateTime ToDate(UInt32 value)
        {
            if (!_smartSyringeMemoryMapField.Type.IsIntegralType())
            {
                throw new PalSmartInterfaceException("Field Type must be an integral type");
            } 
            // Inverse of FromDate: 10 gives Date1 plus 9 days, and 0 is read as Date1.
            return value == 0 ? Date1 : Date1.AddDays(value - 1);
        }
    }
}
