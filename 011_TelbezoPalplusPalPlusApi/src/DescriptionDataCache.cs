/*
 * Keeps three dictionaries of machine object, activity and capability descriptions, each keyed by
 * name and all guarded by one lock, and serializes them together as one Descriptions element.
 * SaveCache writes that element to a file in the temp folder named after an id, and LoadCache with
 * the same id restores it. LoadCache parses into a separate instance first and copies the entries
 * in under the lock only after the whole file has been read. Getters return single entries or
 * array snapshots, so callers can enumerate without holding the lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using NLog;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.PalPlusApi
{
    /// <summary>
    /// Holds the machine object, activity and capability descriptions of a machine by name, writes
    /// them to XML and reads them back, and keeps a file copy per description version so a client
    /// can skip fetching descriptions it already has.
    /// </summary>
    internal class DescriptionDataCache
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(DescriptionDataCache).FullName);

        /// <summary>
        /// The Descriptions wrapper and every list and entry element are written in this namespace.
        /// </summary>
        private const string ApiNamespace = "http://telbezo.ch/pal3/api/v1/";
        private const string DescriptionsElement = "Descriptions";

        /// <summary>
        /// Guards all three dictionaries, and every read and write below takes it. C# locks are
        /// reentrant, so LoadCache can call Clear and the Update methods while holding it.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Adding a description whose name is already present replaces the old one rather than
        /// throwing.
        /// </summary>
        private readonly Dictionary<string, IMachineObjectDescriptionData> machineObjectDescriptions = new Dictionary<string, IMachineObjectDescriptionData>();
        private readonly Dictionary<string, IActivityDescriptionData> activityDescriptions = new Dictionary<string, IActivityDescriptionData>();
        private readonly Dictionary<string, ICapabilityDescriptionData> capabilityDescriptions = new Dictionary<string, ICapabilityDescriptionData>();

        /// <summary>
        /// Gets the folder the file copies are kept in.
        /// </summary>
        internal static string CacheDirectory
        {
            // Recomputed on every access from Path.GetTempPath, with a Telbezo folder and a
            // DescriptionCache folder below it.
            get { return Path.Combine(Path.GetTempPath(), "Telbezo", "DescriptionCache"); }
        }

        /// <summary>
        /// True when the cache folder exists or can be created.
        /// </summary>
        public bool HasValidDataCache
        {
            get
            {
                try
                {
                    // Creating the folder is a side effect of this check, and CreateDirectory does
                    // nothing when the folder already exists. Any failure is logged and turned
                    // into false.
                    Directory.CreateDirectory(CacheDirectory);
                    return true;
                }
                catch (Exception e)
                {
                    logger.Warn("Description cache folder not available: " + e.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Characters that are not allowed in file names become underscores, so an id such as a/b
        /// maps to the file a_b.xml in CacheDirectory.
        /// </summary>
        private static string GetCacheFile(string cacheId)
        {
            if (string.IsNullOrEmpty(cacheId))
            {
                throw new ArgumentNullException("cacheId");
            }
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                cacheId = cacheId.Replace(c, '_');
            }
            return Path.Combine(CacheDirectory, cacheId + ".xml");
        }

        /// <summary>
        /// Loads the descriptions of the given version from the file copy. Returns false, leaving
        /// the cache as it was, when there is no copy or it cannot be read.
        /// </summary>
        public bool LoadCache(string cacheId)
        {
            // A null or empty id counts as having no copy and returns false, whereas SaveCache
            // throws for such an id.
            if (string.IsNullOrEmpty(cacheId))
            {
                return false;
            }
            var file = GetCacheFile(cacheId);
            if (!File.Exists(file))
            {
                return false;
            }
            // ReadXml on this instance adds entries through the instance's own Update methods, not
            // this cache's.
            var loaded = new DescriptionDataCache();
            try
            {
                // Skipping whitespace and comments lets the ReadXml loops see element and end-tag
                // nodes directly.
                var settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };
                using (var reader = XmlReader.Create(file, settings))
                {
                    reader.MoveToContent();
                    loaded.ReadXml(reader);
                }
            }
            catch (Exception e)
            {
                // Any exception while reading, such as malformed XML or a duplicate parameter name
                // in an activity, is logged and reported as false.
                logger.Warn("Cannot read description cache " + file + ": " + e.Message);
                return false;
            }
            // The cache is cleared and refilled under one lock, so other threads never see it half
            // loaded.
            lock (syncRoot)
            {
                Clear();
                foreach (var d in loaded.GetMachineObjectDescriptions())
                {
                    UpdateMachineObjectDescription(d);
                }
                // Unavailable activities are included so that everything in the file is copied.
                foreach (var d in loaded.GetActivityDescriptions(true))
                {
                    UpdateActivityDescription(d);
                }
                foreach (var d in loaded.GetCapabilityDescriptions())
                {
                    UpdateCapabilityDescription(d);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the descriptions to the file copy of the given version.
        /// </summary>
        public void SaveCache(string cacheId)
        {
            // GetCacheFile throws ArgumentNullException for a null or empty id. File and folder
            // errors are not caught here and reach the caller.
            var file = GetCacheFile(cacheId);
            Directory.CreateDirectory(CacheDirectory);
            var settings = new XmlWriterSettings { Indent = true };
            // XmlWriter.Create replaces any existing file of the same name.
            using (var writer = XmlWriter.Create(file, settings))
            {
                writer.WriteStartDocument();
                WriteXml(writer);
                writer.WriteEndDocument();
            }
        }

        public void Clear()
        {
            lock (syncRoot)
            {
                machineObjectDescriptions.Clear();
                activityDescriptions.Clear();
                capabilityDescriptions.Clear();
            }
        }

        public void UpdateMachineObjectDescription(IMachineObjectDescriptionData description)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            lock (syncRoot)
            {
                machineObjectDescriptions[description.Name] = description;
            }
        }

        public void UpdateActivityDescription(IActivityDescriptionData description)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            lock (syncRoot)
            {
                activityDescriptions[description.ActivityName] = description;
            }
        }

        public void UpdateCapabilityDescription(ICapabilityDescriptionData description)
        {
            if (description == null)
            {
                throw new ArgumentNullException("description");
            }
            lock (syncRoot)
            {
                capabilityDescriptions[description.Name] = description;
            }
        }

        /// <summary>
        /// Returns null for an unknown name.
        /// </summary>
        public IMachineObjectDescriptionData GetMachineObjectDescription(string name)
        {
            // A null name returns null instead of reaching TryGetValue, which throws for a null
            // key.
            if (name == null)
            {
                return null;
            }
            lock (syncRoot)
            {
                IMachineObjectDescriptionData description;
                machineObjectDescriptions.TryGetValue(name, out description);
                return description;
            }
        }

        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions()
        {
            lock (syncRoot)
            {
                // ToArray copies the values inside the lock, so the caller's enumeration cannot
                // run into concurrent changes.
                return machineObjectDescriptions.Values.ToArray();
            }
        }

        /// <summary>
        /// Returns null for an unknown name, and for an unavailable activity unless
        /// includeUnavailable is set.
        /// </summary>
        public IActivityDescriptionData GetActivityDescription(string name, bool includeUnavailable)
        {
            if (name == null)
            {
                return null;
            }
            lock (syncRoot)
            {
                IActivityDescriptionData description;
                if (activityDescriptions.TryGetValue(name, out description) && (includeUnavailable || description.IsAvailable))
                {
                    return description;
                }
                return null;
            }
        }

        public IEnumerable<IActivityDescriptionData> GetActivityDescriptions(bool includeUnavailable)
        {
            lock (syncRoot)
            {
                return activityDescriptions.Values.Where(d => includeUnavailable || d.IsAvailable).ToArray();
            }
        }

        public ICapabilityDescriptionData GetCapabilityDescription(string name)
        {
            if (name == null)
            {
                return null;
            }
            lock (syncRoot)
            {
                ICapabilityDescriptionData description;
                capabilityDescriptions.TryGetValue(name, out description);
                return description;
            }
        }

        public IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions()
        {
            lock (syncRoot)
            {
                return capabilityDescriptions.Values.ToArray();
            }
        }

        #region XML

        /// <summary>
        /// Reads the Descriptions element at or after the reader's position. The reader is left on
        /// its end tag (on the element itself when it is empty), so a following
        /// ReadToFollowing finds the next element. An entry replaces a cached description of the
        /// same name.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }
            reader.MoveToContent();
            // If the reader is not already on Descriptions, it searches forward in the namespace
            // of the current element. Reaching the end without finding the element throws
            // XmlException.
            if (reader.LocalName != DescriptionsElement && !reader.ReadToFollowing(DescriptionsElement, reader.NamespaceURI))
            {
                throw new XmlException("missing element " + DescriptionsElement);
            }
            if (reader.IsEmptyElement)
            {
                return;
            }

            reader.Read();
            // The loop stops on the Descriptions end tag without consuming it. The list elements
            // may come in any order, and unknown ones are skipped.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType != XmlNodeType.Element)
                {
                    reader.Read();
                    continue;
                }
                switch (reader.LocalName)
                {
                    case "CapabilityDescriptions":
                        // Every child element of the list is read as a capability description,
                        // whatever its name. The entry's ReadXml consumes that element, which
                        // ReadList needs in order to advance.
                        ReadList(reader, () =>
                        {
                            var description = new CapabilityDescriptionData();
                            ((IXmlSerializable)description).ReadXml(reader);
                            UpdateCapabilityDescription(description);
                        });
                        break;
                    case "MachineObjectDescriptions":
                        ReadList(reader, () =>
                        {
                            var description = new MachineObjectDescriptionData();
                            ((IXmlSerializable)description).ReadXml(reader);
                            UpdateMachineObjectDescription(description);
                        });
                        break;
                    case "ActivityDescriptions":
                        ReadList(reader, () =>
                        {
                            var description = new ActivityDescriptionData();
                            ((IXmlSerializable)description).ReadXml(reader);
                            UpdateActivityDescription(description);
                        });
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }
        }

        /// <summary>
        /// Calls readEntry for each element of the list element the reader is on; each call must
        /// consume one element. Consumes the list element.
        /// </summary>
        private static void ReadList(XmlReader reader, Action readEntry)
        {
            // A self-closing list holds no entries and is consumed by one Read.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            reader.Read();
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    readEntry();
                }
                else
                {
                    reader.Read();
                }
            }
            // Consumes the list's end tag, so the caller's loop goes on with the next sibling.
            reader.ReadEndElement();
        }

        /// <summary>
        /// Writes all descriptions into one Descriptions element.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }
            // The three lists are written in the order capabilities, machine objects, activities,
            // each sorted by name, so the same content always gives the same file.
            writer.WriteStartElement(DescriptionsElement, ApiNamespace);

            writer.WriteStartElement("CapabilityDescriptions", ApiNamespace);
            foreach (var description in GetCapabilityDescriptions().OrderBy(d => d.Name))
            {
                writer.WriteStartElement("CapabilityDescription", ApiNamespace);
                // Capability descriptions expose WriteXml directly. The other two kinds are cast
                // to IXmlSerializable, so an implementation without that interface throws
                // InvalidCastException.
                description.WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("MachineObjectDescriptions", ApiNamespace);
            foreach (var description in GetMachineObjectDescriptions().OrderBy(d => d.Name))
            {
                writer.WriteStartElement("MachineObjectDescription", ApiNamespace);
                ((IXmlSerializable)description).WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            writer.WriteStartElement("ActivityDescriptions", ApiNamespace);
            // Unavailable activities are written too, so they survive a save and a later load.
            foreach (var description in GetActivityDescriptions(true).OrderBy(d => d.ActivityName))
            {
                writer.WriteStartElement("ActivityDescription", ApiNamespace);
                ((IXmlSerializable)description).WriteXml(writer);
                writer.WriteEndElement();
            }
            writer.WriteEndElement();

            // Closes Descriptions; SaveCache writes nothing after it except the document end.
            writer.WriteEndElement();
        }

        #endregion
    }
}
