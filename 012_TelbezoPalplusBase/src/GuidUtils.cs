namespace Telbezo.Palplus.Base
{
    using System;

    /// <summary>
    /// Provides utility functions to work with GUIDs.
    /// </summary>
    public static class GuidUtils
    {
        /// <summary>
        /// Converts the string representation of a GUID to its equivalent GUID object.
        /// The format of the input string must be consistent with one of the following formats,
        /// where each 'x' represents a single hexadecimal digit:
        /// xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx,
        /// xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx,
        /// {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx},
        /// </summary>
        /// <param name="input">string to parse the <see cref="Guid"/> from</param>
        /// <param name="result">the parsed <see cref="Guid"/></param>
        /// <returns>
        /// <lang langref="true"/> if the parsing succeeded and the result is valid;
        /// <lang langref="false"/> otherwise
        /// </returns>
        public static bool TryParse(string input, out Guid result)
        {
            // Guid.TryParse is not available before .NET 4.0 style code paths, so parsing is done
            // by catching the constructor's FormatException.
            try
            {
                // A null input throws ArgumentNullException, which is caught below and reported as
                // a failed parse.
                result = new Guid(input);
                return true;
            }
            catch (ArgumentNullException)
            {
                result = Guid.Empty;
                return false;
            }
            catch (FormatException)
            {
                result = Guid.Empty;
                return false;
            }
        }
    }
}
