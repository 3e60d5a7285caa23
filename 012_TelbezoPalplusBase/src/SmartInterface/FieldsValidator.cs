using System.Collections.Generic;
using Telbezo.Palplus.Base.Exceptions;

namespace Telbezo.Palplus.Base.SmartInterface
{
    /// <summary>
    /// Checks the field definitions of smart interface memory maps.
    /// </summary>
    public static class FieldsValidator
    {
        /// <summary>
        /// Integer fields hold whole numbers, so their precision (number of decimals) must be 0.
        /// </summary>
        /// <exception cref="PalSmartInterfaceException">An integer field has a precision.</exception>
        public static void ValidatePrecisionOfIntegerTypeFields(IEnumerable<ISmartInterfaceMemoryMapField> fields)
        {
            foreach (var field in fields)
            {
                if (field.Type.IsIntegralType() && field.Precision != 0)
                {
                    throw new PalSmartInterfaceException(string.Format(
                        "Field {0} is of integer type {1} and cannot have precision {2}.", field.Name, field.Type, field.Precision));
                }
            }
        }
    }
}
