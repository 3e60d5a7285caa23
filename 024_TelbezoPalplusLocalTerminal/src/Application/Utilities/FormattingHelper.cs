using System;

namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    /// <summary>
    /// Shortens names for the terminal's small screen.
    /// </summary>
    public static class FormattingHelper
    {
        private const string DescriptionSuffix = "Description";
        private const string Ellipsis = "...";

        /// <summary>
        /// Cuts the text to the length, ending it with "..." when cut.
        /// </summary>
        public static string TrimString(this string text, int length)
        {
            if (text == null || text.Length <= length)
            {
                return text;
            }

            return length <= Ellipsis.Length ? text.Substring(0, length) : text.Substring(0, length - Ellipsis.Length) + Ellipsis;
        }

        /// <summary>
        /// Removes the "Description" suffix of a description name ("VialDescription" becomes "Vial").
        /// </summary>
        public static string RemoveDescriptionString(string descriptionName)
        {
            if (descriptionName != null && descriptionName.EndsWith(DescriptionSuffix, StringComparison.Ordinal) && descriptionName.Length > DescriptionSuffix.Length)
            {
                return descriptionName.Substring(0, descriptionName.Length - DescriptionSuffix.Length);
            }

            return descriptionName;
        }

        /// <summary>
        /// Removes a plural "s" ("Trays" becomes "Tray").
        /// </summary>
        public static string RemovePluralEnding(string text)
        {
            if (text != null && text.Length > 1 && text.EndsWith("s", StringComparison.Ordinal) && !text.EndsWith("ss", StringComparison.Ordinal))
            {
                return text.Substring(0, text.Length - 1);
            }

            return text;
        }
    }
}
