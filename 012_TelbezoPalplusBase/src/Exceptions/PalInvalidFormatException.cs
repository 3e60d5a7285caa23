/*
 * PalException that keeps the offending input in IncorrectlyFormattedData next to the message,
 * with no inner exception and error code 0.
 */
namespace Telbezo.Palplus.Base.Exceptions
{
    public class PalInvalidFormatException : PalException
    {
        public PalInvalidFormatException(string incorrectlyFormattedData, string message) : base(message)
        {
            IncorrectlyFormattedData = incorrectlyFormattedData;
        }

        public string IncorrectlyFormattedData { get; }
    }
}
