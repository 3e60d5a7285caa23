using System.Diagnostics.CodeAnalysis;
using System.Globalization;
namespace Telbezo.Palplus.Scripting.AbstractSyntaxTree.Helper
{
    /// <summary>
    /// String extension.
    /// </summary>
    [SuppressMessage("Design","CDRKTV1309:A method can be made an extension method if there are no instance method calls.", Justification="Called on StringExtension object.")]
    static class StringExtension
    {
        /// <summary>
        /// Converts first letter of string to lower case.
        /// </summary>
        /// <param name="source">
        /// <code>string</code> value
        /// </param>
        /// <returns>
        /// <code>string</code> value
        /// </returns>
        public static string ToLowerFirstLetter(this string source)
        {
            // Both null and empty input return an empty string, never null.
            if (string.IsNullOrEmpty(source))
            {
                return string.Empty;
            }

            // convert string to array of chars for indexed assignment
            var characters = source.ToCharArray();
            // Only the first character is lowered, using the invariant culture, so "Name" becomes
            // "name".
            characters[0] = System.Char.ToLower(characters[0], CultureInfo.InvariantCulture);
            return new string(characters);
        }
    }
}
