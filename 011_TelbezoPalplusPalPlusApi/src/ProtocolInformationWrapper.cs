using System;
using System.Collections.Generic;
using System.Linq;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// The protocol information a server reports (GetProtocolInformation): entries of the form
    /// "Key:Value", among them the protocol version, the feature code of the protocol features it
    /// offers and the version of its descriptions.
    /// </summary>
    internal class ProtocolInformationWrapper
    {
        internal const string ProtocolVersionKey = "ProtocolVersion";
        internal const string FeatureCodeKey = "FeatureCode";
        internal const string DescriptionVersionKey = "DescriptionVersion";
        internal const string ProductVersionKey = "ProductVersion";

        public ProtocolInformationWrapper()
        {
        }

        /// <summary>
        /// Reads the "Key:Value" entries; unknown keys are ignored.
        /// </summary>
        public ProtocolInformationWrapper(IEnumerable<string> entries)
        {
            if (entries == null)
            {
                return;
            }
            foreach (var entry in entries.Where(e => e != null))
            {
                var separator = entry.IndexOf(':');
                if (separator < 0)
                {
                    continue;
                }
                var key = entry.Substring(0, separator).Trim();
                var value = entry.Substring(separator + 1).Trim();
                switch (key)
                {
                    case ProtocolVersionKey:
                        ProtocolVersion = value;
                        break;
                    case FeatureCodeKey:
                        FeatureCode = value;
                        break;
                    case DescriptionVersionKey:
                        DescriptionVersion = value;
                        break;
                    case ProductVersionKey:
                        ProductVersion = value;
                        break;
                }
            }
        }

        public string ProtocolVersion { get; set; }

        /// <summary>
        /// Gets or sets the protocol features as the decimal value of <see cref="ProtocolFeatures"/>.
        /// </summary>
        public string FeatureCode { get; set; }

        /// <summary>
        /// Gets or sets the version of the server's descriptions; the key of the local description
        /// cache.
        /// </summary>
        public string DescriptionVersion { get; set; }

        public string ProductVersion { get; set; }

        /// <summary>
        /// Writes the information as "Key:Value" entries.
        /// </summary>
        public string[] ToEntries()
        {
            var entries = new List<string>();
            if (ProtocolVersion != null) entries.Add(ProtocolVersionKey + ":" + ProtocolVersion);
            if (FeatureCode != null) entries.Add(FeatureCodeKey + ":" + FeatureCode);
            if (DescriptionVersion != null) entries.Add(DescriptionVersionKey + ":" + DescriptionVersion);
            if (ProductVersion != null) entries.Add(ProductVersionKey + ":" + ProductVersion);
            return entries.ToArray();
        }
    }
}
