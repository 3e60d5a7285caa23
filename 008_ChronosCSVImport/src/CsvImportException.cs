using System;

namespace ChronosCSVImport
{
    /// <summary>
    /// A cell of the CSV file could not be imported into the sample list.
    /// </summary>
    public class CsvImportException : Exception
    {
        public CsvImportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
