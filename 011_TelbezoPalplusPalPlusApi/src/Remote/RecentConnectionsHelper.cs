using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Keeps the configurations of the instruments connected to recently, one file per instrument
    /// and product version, so a configuration can be loaded without the instrument.
    /// </summary>
    public static class RecentConnectionsHelper
    {
        private const string Extension = ".palconfig";
        private const char Separator = '_';

        /// <summary>
        /// Gets the folder of the configuration files.
        /// </summary>
        public static string FileLocation
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Telbezo", "RecentConnections");
            }
        }

        private static string Clean(string text)
        {
            text = text ?? string.Empty;
            foreach (var c in Path.GetInvalidFileNameChars().Concat(new[] { Separator }))
            {
                text = text.Replace(c, '-');
            }
            return text;
        }

        /// <summary>
        /// Gets the file name of the configuration of a host, e.g. "192.168.1.10_PAL3_1.2.0.palconfig".
        /// </summary>
        public static string GetRecentConfigurationFileName(string host, string systemName, string productVersion)
        {
            if (string.IsNullOrEmpty(host))
            {
                throw new ArgumentNullException("host");
            }
            return Clean(host) + Separator + Clean(systemName) + Separator + Clean(productVersion) + Extension;
        }

        /// <summary>
        /// Gets the full path of a configuration file, creating the folder when needed.
        /// </summary>
        public static string GetRecentConfigurationsFilePath(string fileName)
        {
            Directory.CreateDirectory(FileLocation);
            return Path.Combine(FileLocation, fileName);
        }

        private static IEnumerable<FileInfo> GetFiles()
        {
            var directory = new DirectoryInfo(FileLocation);
            if (!directory.Exists)
            {
                return Enumerable.Empty<FileInfo>();
            }
            return directory.GetFiles("*" + Extension).OrderByDescending(f => f.LastWriteTimeUtc);
        }

        /// <summary>
        /// Gets the hosts with a stored configuration, most recently connected first.
        /// </summary>
        public static IEnumerable<string> GetRecentlyConnectedHosts()
        {
            return GetFiles().Select(f => f.Name.Substring(0, f.Name.IndexOf(Separator))).Distinct().ToList();
        }

        /// <summary>
        /// Opens the most recent configuration of the host for reading. Throws
        /// FileNotFoundException when there is none.
        /// </summary>
        public static Stream GetRecentlyConnectedHostConfiguration(string host)
        {
            var prefix = Clean(host) + Separator;
            var file = GetFiles().FirstOrDefault(f => f.Name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase));
            if (file == null)
            {
                throw new FileNotFoundException("No configuration of a recent connection to " + host + " found.", host);
            }
            return file.OpenRead();
        }
    }
}
