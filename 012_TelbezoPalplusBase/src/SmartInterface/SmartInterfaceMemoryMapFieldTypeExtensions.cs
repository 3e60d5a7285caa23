namespace Telbezo.Palplus.Base.SmartInterface
{
    /// <summary>
    /// Classifies the field types of smart interface memory maps.
    /// </summary>
    public static class SmartInterfaceMemoryMapFieldTypeExtensions
    {
        /// <summary>True for the integer types and Float.</summary>
        public static bool IsNumericType(this SmartInterfaceMemoryMapFieldType type)
        {
            return type.IsIntegralType() || type == SmartInterfaceMemoryMapFieldType.Float;
        }

        /// <summary>True for the signed and unsigned integer types of 8, 16 and 32 bits.</summary>
        public static bool IsIntegralType(this SmartInterfaceMemoryMapFieldType type)
        {
            switch (type)
            {
                case SmartInterfaceMemoryMapFieldType.Int8:
                case SmartInterfaceMemoryMapFieldType.UInt8:
                case SmartInterfaceMemoryMapFieldType.Int16:
                case SmartInterfaceMemoryMapFieldType.UInt16:
                case SmartInterfaceMemoryMapFieldType.Int32:
                case SmartInterfaceMemoryMapFieldType.UInt32:
                    return true;
                default:
                    return false;
            }
        }
    }
}
