using System;

namespace Telbezo.Palplus.Scripting
{
    /// <summary>
    /// Tells the numeric value types apart.
    /// </summary>
    internal static class NumericHelper
    {
        /// <summary>
        /// True for the integral and floating point types and decimal; false for null.
        /// </summary>
        public static bool IsNumericType(Type type)
        {
            if (type == null || type.IsEnum)
            {
                return false;
            }
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }
    }
}
