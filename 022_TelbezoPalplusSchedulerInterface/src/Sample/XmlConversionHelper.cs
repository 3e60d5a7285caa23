using System;
using System.Globalization;
using Telbezo.Palplus.Base.Units;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// Converts script values to and from the text that stands in XML attributes, with the type
    /// named by its full name (for example "System.Int32").
    /// </summary>
    internal static class XmlConversionHelper
    {
        /// <summary>
        /// Writes the value in invariant culture.
        /// </summary>
        public static string ConvertToScriptText(object value)
        {
            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        /// <summary>
        /// Reads a value of the named type from its text.
        /// </summary>
        /// <exception cref="InvalidOperationException">The type is unknown or not convertible.</exception>
        /// <exception cref="FormatException">The text is no value of the type.</exception>
        public static object ConvertToObject(string text, string typeName)
        {
            if (typeName == typeof(Quantity).FullName)
            {
                return Quantity.Parse(text);
            }
            var type = Type.GetType(typeName);
            if (type == null || !typeof(IConvertible).IsAssignableFrom(type))
            {
                throw new InvalidOperationException("Type not convertible: " + typeName);
            }
            return type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
