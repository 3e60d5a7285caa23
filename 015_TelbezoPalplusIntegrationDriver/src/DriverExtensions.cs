using System;
using System.IO;
using System.IO.Compression;

namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Small helpers of the driver: gzip (de)compression of byte arrays and version parsing.
    /// </summary>
    internal static class DriverExtensions
    {
        /// <summary>
        /// The data gzip compressed.
        /// </summary>
        internal static byte[] Compress(this byte[] data)
        {
            using (var output = new MemoryStream())
            {
                using (var zip = new GZipStream(output, CompressionMode.Compress, true))
                {
                    zip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// The data of a gzip compressed array.
        /// </summary>
        internal static byte[] Decompress(this byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var output = new MemoryStream())
            {
                input.CopyTo(output);
                return output.ToArray();
            }
        }

        /// <summary>
        /// Parses a version string ("major.minor[.build[.revision]]"); false for null or another form.
        /// </summary>
        internal static bool TryParse(this string versionText, out Version version)
        {
            return Version.TryParse(versionText, out version);
        }
    }
}
