using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.LocalTerminal.Application
{
    /// <summary>
    /// Formats a message key (of MessagesKeys) into the localized message.
    /// </summary>
    public static class MessageKeyExtensions
    {
        /// <summary>
        /// Gets the localized message of the key, filled with the arguments.
        /// </summary>
        public static string FormatMessage(this string messageKey, params object[] arguments)
        {
            return ModelTranslations.FormatMessage(messageKey, arguments);
        }
    }
}
