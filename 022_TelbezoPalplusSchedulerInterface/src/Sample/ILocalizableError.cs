using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// a localizable interface for any system with error code, message and arguments.
    /// </summary>
    public interface ILocalizableError
    {
        /// <summary>
        /// Retrieves the error code.
        /// </summary>
        int Code { get; }

        /// <summary>
        /// Retrieves the key for a localization table.
        /// </summary>
        string LocalizationKey { get; }

        /// <summary>
        /// Retrieves the messages arguments.
        /// </summary>
        IEnumerable<object> LocalizationArguments { get; }

        /// <summary>
        /// Retrieves the message string.
        /// </summary>
        string Message { get; }
    }
}
