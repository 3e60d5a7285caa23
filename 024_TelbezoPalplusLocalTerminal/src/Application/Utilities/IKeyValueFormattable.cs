namespace Telbezo.Palplus.LocalTerminal.Application.Utilities
{
    using System;


    /// <summary>
    /// interface that provides specialized formatting for key/value pairs
    /// override the FormatValue() method
    /// </summary>
    public interface IKeyValueFormattable : IFormattable
    {
        /// <summary>
        /// Formats the value that belongs to the given key.
        /// </summary>
        string FormatValue(string key, string format, IFormatProvider formatProvider );
    }
}
