using System.IO;
using System.Reflection;

namespace Telbezo.Palplus.Integration.Driver.Logging
{
    internal class DriverLoggingSettings : ILoggingSettings
    {
        /// <summary>
        /// Each read opens a new stream from the embedded resource, so every caller owns and must
        /// dispose the stream it gets.
        /// </summary>
        public Stream Configuration
        {
            get { return Assembly.GetExecutingAssembly().GetManifestResourceStream(_defaultDriverNLogFileName); }
        }

        /// <summary>
        /// Manifest resource name of the embedded NLog configuration; GetManifestResourceStream
        /// returns null if no resource has this name.
        /// </summary>
        private string _defaultDriverNLogFileName = "Telbezo.Palplus.Integration.Driver.Logging.PalPlusDriver.NLog.config";
    }
}
