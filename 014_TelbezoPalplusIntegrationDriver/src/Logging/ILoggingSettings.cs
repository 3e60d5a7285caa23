namespace Telbezo.Palplus.Integration.Driver.Logging
{
    /// <summary>
    ///     Extension point for contributing additional settings for the logging facility.
    /// </summary>
    public interface ILoggingSettings
    {
        /// <summary>
        ///     Gets additional settings to be included into the NLog configuration.
        /// </summary>
        System.IO.Stream Configuration { get; }

    }
}
