/*
 * Shared byte constants named Escape and End, used for delimiting transferred data.
 */
namespace Telbezo.Palplus.Integration.Driver.Implementation.DataTransfer
{
    internal static class DelimiterParameters
    {
        public const byte Escape = 0xF1;
        public const byte End = 0xFF;
    }
}
