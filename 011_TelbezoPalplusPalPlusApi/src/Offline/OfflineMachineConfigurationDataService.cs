/*
 * Keeps a whole machine configuration in memory and answers the machine, activity, description and
 * capability queries from it, with no instrument attached. A configuration comes in either as an
 * XML document read from a data provider or as a copy taken from a live data service, and it is
 * stored only through WriteConfiguration. Every lookup ends in the OfflineDataCache:
 * FindMachineObject resolves references by id or by name and description, and ApplyFragment strips
 * the parameters when the None fragment is asked for. The tree, path, delete and reset helpers
 * walk children through the cache by object id. Changes made through this service raise
 * MachineObjectChanged, while changes a live service reports are applied to the cache without
 * raising it. Robot, template and device operations throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Mathematics;
using Telbezo.Palplus.Base.ParameterFramework;

namespace Telbezo.Palplus.PalPlusApi.Offline
{
    /// <summary>
    /// The machine data service over an <see cref="OfflineDataCache"/>: a machine configuration
    /// (system information, system settings, descriptions and machine objects) read from a data
    /// provider or copied from a live data service, changed in memory and written back. It is the
    /// base of the simulated machine and the configuration mirror of the remote client.
    /// </summary>
    public class OfflineMachineConfigurationDataService : IMachineDataService, IActivityDataService, IMachineObjectDescriptionDataService,
        ICapabilityDataService, IMachineOfflineService, IService
    {
        /// <summary>
        /// A single logger shared by all instances and by derived classes.
        /// </summary>
        protected static readonly Logger logger = LogManager.GetLogger(typeof(OfflineMachineConfigurationDataService).FullName);

        /// <summary>
        /// The namespace of the configuration document and its elements.
        /// </summary>
        internal const string ConfigurationNamespace = "http://telbezo.ch/pal3/api/v1/";
        /// <summary>
        /// ReadConfiguration compares the root element only by local name, so a document whose root
        /// has another namespace is still accepted.
        /// </summary>
        internal const string ConfigurationElement = "PalPlusConfiguration";

        /// <summary>
        /// Holds the descriptions and machine objects. Every query and change of this service goes
        /// through it, and both ReadConfiguration paths clear it first.
        /// </summary>
        internal readonly OfflineDataCache _objectDataCache = new OfflineDataCache();

        /// <summary>
        /// Null until a configuration is read. Reading from a provider resets it to null and leaves
        /// it null when the document has no SystemInformation element; a null value is then also
        /// left out on write.
        /// </summary>
        internal ISystemInformation _systemInformation;
        /// <summary>
        /// Never null through this class: it is reset to a new instance before reading and replaced
        /// only by ReadSystemSettings, by a maintenance service's answer (null becomes a new
        /// instance) or by SetSystemSettings, which rejects null. GetSystemInformation relies on
        /// this.
        /// </summary>
        private SystemSettings _systemSettings = new SystemSettings();
        /// <summary>
        /// Valve drive files are held in memory only and are not part of the written XML. Keys are
        /// case-insensitive, so "A.cfg" and "a.cfg" are one entry, and every access locks on the
        /// dictionary itself.
        /// </summary>
        private readonly Dictionary<string, byte[]> _valveDriveConfigurations = new Dictionary<string, byte[]>(StringComparer.InvariantCultureIgnoreCase);

        public OfflineMachineConfigurationDataService()
        {
            // By default a copy from a live service asks for every parameter fragment.
            SynchronizedParameterFragment = ParameterFragment.All;
        }

        public event EventHandler<MachineObjectEventArgs> MachineObjectChanged;

        public event EventHandler<ActivityEventArgs> ActivityChanged;

        /// <summary>
        /// Handlers run synchronously on the caller's thread. Copying the delegate first means an
        /// unsubscribe between the null check and the call cannot cause a null invocation.
        /// </summary>
        protected void FireMachineObjectChanged(MachineObjectEventArgs args)
        {
            var handler = MachineObjectChanged;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        #region Mirror updates

        /// <summary>
        /// Applies a data logging change reported by a live service to the cached objects.
        /// </summary>
        internal void UpdateCacheWithDataLogChange(IMachineDataService liveService, DataLogMachineObjectEventArgs args)
        {
            // Only the cache is touched; this service raises no MachineObjectChanged event for a
            // mirrored change.
            _objectDataCache.UpdateCacheWithDataLogChange(liveService, args);
        }

        /// <summary>
        /// Applies an added, changed or removed machine object reported by a live service.
        /// </summary>
        internal void UpdateCacheWithMachineObjectChange(IMachineDataService liveService, MachineObjectEventArgs args)
        {
            // As with data log changes, the change reaches only the cache and raises no event
            // here.
            _objectDataCache.UpdateCacheWithMachineObjectChange(liveService, args);
        }

        #endregion

        #region IMachineOfflineService

        public bool IsLoaded
        {
            get { return _objectDataCache.IsLoaded; }
        }

        /// <summary>
        /// Decides how much of each object's parameters the copy from a live service requests.
        /// </summary>
        public ParameterFragment SynchronizedParameterFragment { get; set; }

        /// <summary>
        /// Passed to the live service's GetActivityDescriptions when descriptions are copied, so
        /// unavailable activities are mirrored only when this is set.
        /// </summary>
        public bool SynchronizeInactiveActivities { get; set; }

        /// <summary>
        /// Writes the whole configuration as one XML document to the provider's writing stream.
        /// </summary>
        public void WriteConfiguration(IPalPlusDataProvider dataProvider)
        {
            if (dataProvider == null)
            {
                throw new ArgumentNullException("dataProvider");
            }
            // The provider owns the stream. CloseOutput false keeps it open after the writer is
            // disposed, and the flush after disposal passes on the text the writer has written.
            var stream = dataProvider.GetStreamForWriting();
            var settings = new XmlWriterSettings { Indent = true, CloseOutput = false };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                // ReadConfiguration relies on this fixed order inside the root: system
                // information, then system settings, then the cache's descriptions and objects.
                // The version attribute is written but not checked on read.
                writer.WriteStartDocument();
                writer.WriteStartElement(ConfigurationElement, ConfigurationNamespace);
                writer.WriteAttributeString("version", "1.0");
                WriteSystemInformation(writer);
                WriteSystemSettings(writer);
                _objectDataCache.WriteXml(writer);
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            stream.Flush();
        }

        /// <summary>
        /// Replaces the loaded configuration with the one read from the provider's reading stream.
        /// </summary>
        public void ReadConfiguration(IPalPlusDataProvider dataProvider)
        {
            if (dataProvider == null)
            {
                throw new ArgumentNullException("dataProvider");
            }
            var stream = dataProvider.GetStreamForReading();
            // Skipping whitespace and comments lets the loop below land directly on element nodes;
            // CloseInput false leaves the provider's stream open.
            var settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true, CloseInput = false };
            // The old configuration is dropped before parsing, so a document that fails partway
            // leaves an empty or partly filled configuration, not the previous one.
            _objectDataCache.Clear();
            _systemInformation = null;
            _systemSettings = new SystemSettings();
            using (var reader = XmlReader.Create(stream, settings))
            {
                // MoveToContent steps over the XML declaration to the root element.
                reader.MoveToContent();
                if (reader.LocalName != ConfigurationElement)
                {
                    throw new XmlException("Expected element " + ConfigurationElement + " but found " + reader.LocalName);
                }
                // An empty root element gives an empty configuration, and the cache's ReadXml is
                // not called at all.
                if (reader.IsEmptyElement)
                {
                    return;
                }
                reader.Read();
                // The optional SystemInformation and SystemSettings elements may come in any order
                // and any number of times, and the last one wins. The first other element ends the
                // loop and is left for the cache. Each helper must leave the reader on the next
                // sibling, or the loop would not advance.
                while (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.LocalName == "SystemInformation")
                    {
                        _systemInformation = ReadSystemInformation(reader);
                    }
                    else if (reader.LocalName == "SystemSettings")
                    {
                        _systemSettings = ReadSystemSettings(reader);
                    }
                    else
                    {
                        break;
                    }
                }
                // The cache reads the descriptions and then the machine objects.
                _objectDataCache.ReadXml(reader);
            }
            // The count covers all objects recursively, not only the roots.
            logger.Debug("Read configuration {0} with {1} machine objects.", _systemInformation, _objectDataCache.GetMachineObjects(false, true).Count());
        }

        public void ReadConfiguration(IMachineDataService dataService)
        {
            ReadConfiguration(dataService, null);
        }

        public void ReadConfiguration(IMachineDataService dataService, IMachineMaintenanceService maintenanceService)
        {
            // Null references and null extra objects mean every object of the live service is
            // loaded.
            ReadConfiguration(dataService, maintenanceService, null, null);
        }

        /// <summary>
        /// Copies the configuration of a live service: its descriptions and either all its machine
        /// objects or only those of the given references, plus the given objects.
        /// </summary>
        public void ReadConfiguration(IMachineDataService dataService, IMachineMaintenanceService maintenanceService,
            IEnumerable<MachineObjectReference> distinctReferencesToLoad, IEnumerable<IMachineObjectData> distinctObjectesToInclude)
        {
            if (dataService == null)
            {
                throw new ArgumentNullException("dataService");
            }

            // Unlike the provider overload, this one does not reset the settings first, so with no
            // maintenance service the previous system settings stay.
            _objectDataCache.Clear();
            _objectDataCache.UpdateDescriptions(
                dataService.GetMachineObjectDescriptions(),
                dataService.GetActivityDescriptions(SynchronizeInactiveActivities),
                dataService.GetCapabilityDescriptions());

            var objects = new List<IMachineObjectData>();
            // Null loads the whole tree recursively. Otherwise each reference is fetched on its
            // own, and references the live service cannot resolve are dropped without error.
            if (distinctReferencesToLoad == null)
            {
                objects.AddRange(dataService.GetMachineObjects(SynchronizedParameterFragment, true));
            }
            else
            {
                foreach (var reference in distinctReferencesToLoad)
                {
                    var machineObject = dataService.GetMachineObject(reference, SynchronizedParameterFragment);
                    if (machineObject != null)
                    {
                        objects.Add(machineObject);
                    }
                }
            }
            // The extra objects are appended as given; the cache's UpdateMachineObjects receives
            // them in the same list as the loaded ones.
            if (distinctObjectesToInclude != null)
            {
                objects.AddRange(distinctObjectesToInclude);
            }
            // The cache keeps MachineObjectData instances of its own.
            _objectDataCache.UpdateMachineObjects(objects.Select(o => (IMachineObjectData)new MachineObjectData(o)).ToList());

            var information = dataService.GetSystemInformation();
            // A live service with no system information leaves this service with none.
            _systemInformation = information == null ? null : new SystemInformationData(information);
            if (maintenanceService != null)
            {
                // A null answer becomes default settings, which keeps the field non-null.
                _systemSettings = maintenanceService.GetSystemSettings() ?? new SystemSettings();
            }
        }

        /// <summary>
        /// Replaces the given objects in the loaded configuration, adding those not loaded yet.
        /// </summary>
        public void UpdateConfiguration(IEnumerable<IMachineObjectData> objectsToUpdate)
        {
            if (objectsToUpdate == null)
            {
                throw new ArgumentNullException("objectsToUpdate");
            }
            // Each object is wrapped in a new MachineObjectData, as on the copy path, but nothing
            // is cleared first and no event is raised.
            _objectDataCache.UpdateMachineObjects(objectsToUpdate.Select(o => (IMachineObjectData)new MachineObjectData(o)).ToList());
        }

        private void WriteSystemInformation(XmlWriter writer)
        {
            // With no information the element is left out entirely, and ReadConfiguration then
            // reads the information back as null.
            if (_systemInformation == null)
            {
                return;
            }
            writer.WriteStartElement("SystemInformation", ConfigurationNamespace);
            WriteOptionalAttribute(writer, "name", _systemInformation.Name);
            WriteOptionalAttribute(writer, "productId", _systemInformation.ProductId);
            WriteOptionalAttribute(writer, "serialNumber", _systemInformation.SerialNumber);
            // Versions are written with Version.ToString, the form the Version constructor parses
            // on read, for example "2.1.0".
            WriteOptionalAttribute(writer, "softwareVersion", _systemInformation.SoftwareVersion == null ? null : _systemInformation.SoftwareVersion.ToString());
            WriteOptionalAttribute(writer, "productVersion", _systemInformation.ProductVersion);
            WriteOptionalAttribute(writer, "protocolVersion", _systemInformation.ProtocolVersion == null ? null : _systemInformation.ProtocolVersion.ToString());
            WriteOptionalAttribute(writer, "changeSet", _systemInformation.ChangeSet);
            WriteOptionalAttribute(writer, "edition", _systemInformation.Edition);
            WriteOptionalAttribute(writer, "encryption", _systemInformation.Encryption);
            writer.WriteEndElement();
        }

        /// <summary>
        /// A null value leaves the attribute out, and GetAttribute returns null for it on read, so
        /// null survives a round trip; an empty string is written and read back as empty.
        /// </summary>
        private static void WriteOptionalAttribute(XmlWriter writer, string name, string value)
        {
            if (value != null)
            {
                writer.WriteAttributeString(name, value);
            }
        }

        private static ISystemInformation ReadSystemInformation(XmlReader reader)
        {
            // All values come from attributes; any content of the element is ignored. A malformed
            // version text makes the Version constructor throw and stops the read.
            var softwareVersion = reader.GetAttribute("softwareVersion");
            var protocolVersion = reader.GetAttribute("protocolVersion");
            var information = new SystemInformationData(
                reader.GetAttribute("name"),
                reader.GetAttribute("productId"),
                reader.GetAttribute("serialNumber"),
                softwareVersion == null ? null : new Version(softwareVersion),
                reader.GetAttribute("productVersion"),
                protocolVersion == null ? null : new Version(protocolVersion),
                reader.GetAttribute("changeSet"),
                reader.GetAttribute("edition"),
                reader.GetAttribute("encryption"));
            // Skip moves past the whole element, content included, to the next sibling that the
            // caller's loop expects.
            reader.Skip();
            return information;
        }

        private void WriteSystemSettings(XmlWriter writer)
        {
            // Settings without a Network are not written at all, so after such a document is read
            // back the settings are the defaults.
            if (_systemSettings == null || _systemSettings.Network == null)
            {
                return;
            }
            writer.WriteStartElement("SystemSettings", ConfigurationNamespace);
            WriteOptionalAttribute(writer, "deviceName", _systemSettings.DeviceName);
            WriteOptionalAttribute(writer, "timeZone", _systemSettings.TimeZone);
            // XmlConvert writes booleans as "true" or "false", which matches the reader's exact
            // comparison with "true".
            writer.WriteAttributeString("autoDst", XmlConvert.ToString(_systemSettings.AutoDst));
            WriteOptionalAttribute(writer, "culture", _systemSettings.Culture);
            WriteOptionalAttribute(writer, "uiCulture", _systemSettings.UICulture);
            writer.WriteStartElement("Network", ConfigurationNamespace);
            // Addresses are written in the text form that IPAddress.Parse reads back in
            // ParseAddress.
            writer.WriteAttributeString("ipAddress", _systemSettings.Network.IPAddress.ToString());
            writer.WriteAttributeString("subnetMask", _systemSettings.Network.SubnetMask.ToString());
            writer.WriteAttributeString("defaultGateway", _systemSettings.Network.DefaultGateway.ToString());
            writer.WriteAttributeString("useDhcp", XmlConvert.ToString(_systemSettings.Network.UseDHCP));
            WriteOptionalAttribute(writer, "macAddress", _systemSettings.Network.MacAddress);
            writer.WriteAttributeString("nameServer1", _systemSettings.Network.NameServer1.ToString());
            writer.WriteAttributeString("nameServer2", _systemSettings.Network.NameServer2.ToString());
            writer.WriteAttributeString("useDynamicNameservers", XmlConvert.ToString(_systemSettings.Network.UseDynamicNameservers));
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        private static SystemSettings ReadSystemSettings(XmlReader reader)
        {
            // Any value other than exactly "true", including "True" or a missing attribute, reads
            // as false.
            var settings = new SystemSettings
            {
                DeviceName = reader.GetAttribute("deviceName"),
                TimeZone = reader.GetAttribute("timeZone"),
                AutoDst = reader.GetAttribute("autoDst") == "true",
                Culture = reader.GetAttribute("culture"),
                UICulture = reader.GetAttribute("uiCulture")
            };
            // An empty element has no Network child. Read steps to the next sibling, as
            // ReadEndElement does in the non-empty case.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return settings;
            }
            reader.Read();
            // Only Network children are read. Skip passes over every child, known or not, so
            // unknown elements are tolerated and a repeated Network overwrites the values.
            while (reader.NodeType == XmlNodeType.Element)
            {
                if (reader.LocalName == "Network")
                {
                    // The values go into the Network object of the settings created above.
                    settings.Network.IPAddress = ParseAddress(reader.GetAttribute("ipAddress"));
                    settings.Network.SubnetMask = ParseAddress(reader.GetAttribute("subnetMask"));
                    settings.Network.DefaultGateway = ParseAddress(reader.GetAttribute("defaultGateway"));
                    settings.Network.UseDHCP = reader.GetAttribute("useDhcp") == "true";
                    settings.Network.MacAddress = reader.GetAttribute("macAddress");
                    settings.Network.NameServer1 = ParseAddress(reader.GetAttribute("nameServer1"));
                    settings.Network.NameServer2 = ParseAddress(reader.GetAttribute("nameServer2"));
                    settings.Network.UseDynamicNameservers = reader.GetAttribute("useDynamicNameservers") == "true";
                }
                reader.Skip();
            }
            // Consumes the SystemSettings end tag and leaves the reader on the next sibling for
            // the caller's loop.
            reader.ReadEndElement();
            return settings;
        }

        private static IPAddress ParseAddress(string text)
        {
            // A missing or empty attribute maps to IPAddress.None. Malformed text makes
            // IPAddress.Parse throw FormatException, which ends the whole read.
            return string.IsNullOrEmpty(text) ? IPAddress.None : IPAddress.Parse(text);
        }

        #endregion

        #region System information and settings

        public ISystemInformation GetSystemInformation()
        {
            // As on the machine, the system information's name is the device name once one is set.
            var information = _systemInformation;
            // Without a device name the stored object itself is returned. Otherwise a new object
            // is built: for example, stored information named "X" with DeviceName "Lab1" gives
            // "Lab1" with all other fields unchanged.
            if (information == null || string.IsNullOrEmpty(_systemSettings.DeviceName))
            {
                return information;
            }
            return new SystemInformationData(_systemSettings.DeviceName, information.ProductId, information.SerialNumber, information.SoftwareVersion,
                information.ProductVersion, information.ProtocolVersion, information.ChangeSet, information.Edition, information.Encryption);
        }

        public SystemSettings GetSystemSettings()
        {
            // Returns the stored instance itself, so a caller that changes it changes this
            // configuration directly.
            return _systemSettings;
        }

        public void SetSystemSettings(SystemSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }
            // The caller's instance is stored as given; later changes the caller makes to it show
            // up here.
            _systemSettings = settings;
        }

        /// <summary>
        /// The offline configuration holds no needle templates, so there is no candidate.
        /// </summary>
        public IEnumerable<MachineObjectReference> GetCandidatesForNeedleExchange(Guid toolId)
        {
            return Enumerable.Empty<MachineObjectReference>();
        }

        #endregion

        #region Descriptions

        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptions()
        {
            return _objectDataCache.GetMachineObjectDescriptions();
        }

        public IEnumerable<IMachineObjectDescriptionData> GetMachineObjectDescriptionsByCapability(string capability)
        {
            // A capability that no description has gives an empty list.
            return GetMachineObjectDescriptions().Where(d => d.HasCapability(capability)).ToList();
        }

        /// <summary>
        /// Gets the descriptions of the objects that may be added as children of the given
        /// object (or of an object of the given description).
        /// </summary>
        public IEnumerable<IMachineObjectDescriptionData> GetSupportedMachineObjectChildren(MachineObjectReference reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            // Only the reference's description name is used, so the object need not exist. A
            // description that is unknown or not a MachineObjectDescriptionData gives no children.
            var parentDescription = GetMachineObjectDescription(reference.DescriptionName) as MachineObjectDescriptionData;
            if (parentDescription == null)
            {
                return Enumerable.Empty<IMachineObjectDescriptionData>();
            }
            // The parent description's SupportsChild judges each loaded description.
            return GetMachineObjectDescriptions().Where(parentDescription.SupportsChild).ToList();
        }

        public IMachineObjectDescriptionData GetMachineObjectDescription(string descriptionName)
        {
            return _objectDataCache.GetMachineObjectDescription(descriptionName);
        }

        public IEnumerable<ICapabilityDescriptionData> GetCapabilityDescriptions()
        {
            return _objectDataCache.GetCapabilityDescriptions();
        }

        public ICapabilityDescriptionData GetCapabilityDescription(string capabilityName)
        {
            return _objectDataCache.GetCapabilityDescription(capabilityName);
        }

        public IEnumerable<IActivityDescriptionData> GetActivityDescriptions()
        {
            return GetActivityDescriptions(false);
        }

        public IEnumerable<IActivityDescriptionData> GetActivityDescriptions(bool includeUnavailable)
        {
            // Reads the cache's description part directly; the filtering of unavailable activities
            // happens there.
            return _objectDataCache._descriptionDataCache.GetActivityDescriptions(includeUnavailable);
        }

        public IActivityDescriptionData GetActivityDescription(string activityName)
        {
            return GetActivityDescription(activityName, false);
        }

        public IActivityDescriptionData GetActivityDescription(string activityName, bool includeUnavailable)
        {
            return _objectDataCache._descriptionDataCache.GetActivityDescription(activityName, includeUnavailable);
        }

        public bool CheckActivityAvailability(string activityName)
        {
            // An activity counts as available only when its description is found with unavailable
            // ones excluded.
            return GetActivityDescription(activityName, false) != null;
        }

        /// <summary>
        /// Gets the available utility activities whose Target parameter accepts the given object.
        /// </summary>
        public IEnumerable<IActivityDescriptionData> GetUtilityActivities(MachineObjectReference machineObjectReference)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }
            // An unknown object gives an empty list rather than an exception.
            var machineObject = GetMachineObject(machineObjectReference);
            if (machineObject == null)
            {
                return Enumerable.Empty<IActivityDescriptionData>();
            }
            return GetActivityDescriptions(false)
                .Where(a => a.HasCapability("IUtilityActivity"))
                .Where(a =>
                {
                    // An activity qualifies only if it is available, has the IUtilityActivity
                    // capability, and has a Target parameter of type MachineObjectReference whose
                    // allowed references match the object.
                    var target = a.GetParameterDescription("Target");
                    return target != null && target.ValueType == typeof(MachineObjectReference) && AcceptsReference(target, machineObject);
                })
                .ToList();
        }

        public Version GetActivityDataVersion()
        {
            return _objectDataCache.GetActivityDataVersion();
        }

        public Version GetMachineObjectDataVersion()
        {
            return _objectDataCache.GetMachineObjectDataVersion();
        }

        #endregion

        #region Machine objects

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool UsesConfigurationCache
        {
            get { return false; }
        }

        /// <summary>
        /// Gets all cached objects.
        /// </summary>
        private IEnumerable<IMachineObjectData> AllObjects()
        {
            // The first flag asks for parameters and the second for recursion, so descendants are
            // included, not only the roots.
            return _objectDataCache.GetMachineObjects(true, true);
        }

        /// <summary>
        /// Finds one object: by id for a unique reference, otherwise by object name and
        /// description name. Returns null when there is none.
        /// </summary>
        private IMachineObjectData FindMachineObject(MachineObjectReference reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            // A unique reference is a direct id lookup. Any other reference scans every object and
            // returns the first match in cache order.
            if (reference.IsUniqueReference)
            {
                return _objectDataCache.GetMachineObject(reference.ObjectId);
            }
            return AllObjects().FirstOrDefault(o => o.IsReferenced(reference));
        }

        private static IMachineObjectData ApplyFragment(IMachineObjectData machineObject, ParameterFragment parameterFragment)
        {
            // Any fragment other than None returns the stored object itself, so changes to the
            // result change the configuration. A null object passes through as null.
            if (machineObject == null || parameterFragment != ParameterFragment.None)
            {
                return machineObject;
            }
            // Without any parameter fragment only the object's identity and structure are given.
            return new MachineObjectData(machineObject.MachineObjectDescription, machineObject.ObjectId,
                machineObject.Name, new IParameter[0], machineObject.Children, machineObject.Parent);
        }

        public bool HasMachineObject(MachineObjectReference reference)
        {
            return FindMachineObject(reference) != null;
        }

        public IEnumerable<IMachineObjectData> GetMachineObjectByName(string name)
        {
            // Name matching is left to the cache; the result is copied into a list.
            return _objectDataCache.GetMachineObjectByName(name).ToList();
        }

        /// <summary>
        /// Returns the objects whose path of names ends with the given names, so a full path from
        /// the root as well as a single name finds an object.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetMachineObjectByName(IEnumerable<string> pathNames)
        {
            if (pathNames == null)
            {
                throw new ArgumentNullException("pathNames");
            }
            var names = pathNames.ToList();
            // An empty path matches nothing.
            if (names.Count == 0)
            {
                return Enumerable.Empty<IMachineObjectData>();
            }
            var result = new List<IMachineObjectData>();
            // Only objects named like the last path element are candidates. ToList takes a
            // snapshot before the path lookups.
            foreach (var candidate in _objectDataCache.GetMachineObjectByName(names[names.Count - 1]).ToList())
            {
                var path = GetMachineObjectPath(candidate.GetReference()).ToList();
                // The names are matched as a suffix with case-sensitive comparison. For example,
                // ["Rack","Tray1"] matches an object with path ["Stack","Rack","Tray1"] but not
                // one with ["Stack","Tray1"]; "Tray1" alone matches both.
                if (path.Count >= names.Count && path.Skip(path.Count - names.Count).SequenceEqual(names))
                {
                    result.Add(candidate);
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the names of the object and its parents, starting at the root.
        /// </summary>
        public IEnumerable<string> GetMachineObjectPath(MachineObjectReference reference)
        {
            // An unknown reference throws rather than giving an empty path, and a null reference
            // throws ArgumentNullException from FindMachineObject.
            var machineObject = FindMachineObject(reference);
            if (machineObject == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + reference);
            }
            var path = new List<string>();
            // Walks up through the cache's parent lookup and inserts each name at the front, so
            // the root comes first. For example, Tray1 under Rack under Stack gives [Stack, Rack,
            // Tray1].
            while (machineObject != null)
            {
                path.Insert(0, machineObject.Name);
                machineObject = _objectDataCache.GetParentFromMachineObject(machineObject);
            }
            return path;
        }

        public IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment, bool avoidCache)
        {
            // avoidCache is ignored because every object lives in the cache here.
            return GetMachineObject(objectReference, parameterFragment);
        }

        public IMachineObjectData GetMachineObject(MachineObjectReference objectReference, ParameterFragment parameterFragment)
        {
            // An unknown reference gives null, not an exception.
            return ApplyFragment(FindMachineObject(objectReference), parameterFragment);
        }

        public IMachineObjectData GetMachineObject(Guid objectId, ParameterFragment parameterFragment)
        {
            return ApplyFragment(_objectDataCache.GetMachineObject(objectId), parameterFragment);
        }

        public IMachineObjectData GetMachineObject(MachineObjectReference objectReference)
        {
            return GetMachineObject(objectReference, ParameterFragment.All);
        }

        public IMachineObjectData GetMachineObjectParent(IMachineObjectData childObject, ParameterFragment parameterFragment)
        {
            if (childObject == null)
            {
                throw new ArgumentNullException("childObject");
            }
            // A null parent from the cache passes through ApplyFragment as null.
            return ApplyFragment(_objectDataCache.GetParentFromMachineObject(childObject), parameterFragment);
        }

        /// <summary>
        /// Stores the given object's name, parameter values and teach points into the loaded
        /// object of the same id. Parameters the given object does not carry keep their values.
        /// </summary>
        public void SaveMachineObject(IMachineObjectData machineObjectData)
        {
            if (machineObjectData == null)
            {
                throw new ArgumentNullException("machineObjectData");
            }
            // The stored object is found strictly by ObjectId, and an object that is not a
            // MachineObjectData counts as unknown. The incoming object is never stored itself;
            // only its values are copied.
            var stored = _objectDataCache.GetMachineObject(machineObjectData.ObjectId) as MachineObjectData;
            if (stored == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + machineObjectData.GetReference());
            }

            var newName = machineObjectData.Name;
            // An empty or null name keeps the current one. The rename goes through the cache
            // before any parameter is written.
            if (!string.IsNullOrEmpty(newName) && newName != stored.Name)
            {
                _objectDataCache.RenameMachineObject(stored.GetReference(), newName);
            }
            // Only parameters the incoming object carries are written.
            foreach (var parameter in machineObjectData.Parameters)
            {
                stored.SetValue(parameter.Name, parameter.Value);
            }
            // A head's teach points are replaced only when the incoming object has some, so an
            // object without teach points cannot clear stored ones.
            foreach (var resource in new[] { RobotResources.LeftHead, RobotResources.RightHead })
            {
                var points = machineObjectData.GetTeachPoints(resource).ToList();
                if (points.Count > 0)
                {
                    stored.SetTeachPoints(resource, points);
                }
            }

            // One modified event covers the whole save and is raised after all values are in
            // place.
            FireMachineObjectChanged(new MachineObjectEventArgs(stored, stored.Parent, MachineObjectChangedType.MachineObjectModified));
        }

        /// <summary>
        /// Renames the object; returns false when it is not loaded.
        /// </summary>
        public bool RenameMachineObject(MachineObjectReference machineObject, string newName)
        {
            if (machineObject == null)
            {
                throw new ArgumentNullException("machineObject");
            }
            // The cache decides whether the rename succeeds; on false no event is raised.
            if (!_objectDataCache.RenameMachineObject(machineObject, newName))
            {
                return false;
            }
            // The object is looked up again by ObjectId so the event can report the renamed object
            // and its parent.
            var renamed = _objectDataCache.GetMachineObject(machineObject.ObjectId);
            FireMachineObjectChanged(new MachineObjectEventArgs(renamed, renamed.Parent, MachineObjectChangedType.MachineObjectModified));
            return true;
        }

        public void SetTeachingReference(Vector teachingReference)
        {
        }

        /// <summary>
        /// Virtual, so a derived service may override it; here it always throws.
        /// </summary>
        public virtual void SetToolCalibration(RobotResources robotResource, MachineObjectReference machineObjectReference, Vector calibration, int referencePointId)
        {
            throw new NotSupportedException("Tool calibration needs the robot and is not available offline.");
        }

        public virtual void ExecuteToolTeachingAdapterAction(MachineObjectReference machineObjectReference, ToolTeachingAdapterAction action)
        {
            throw new NotSupportedException("The tool teaching adapter needs the robot and is not available offline.");
        }

        /// <summary>
        /// Stores the given points as the teach points of the object for the given head and
        /// returns the object's teach points of both heads.
        /// </summary>
        public TeachPositionsData Teach(RobotResources robotResource, MachineObjectReference machineObjectReference, IEnumerable<Vector> teachPoints)
        {
            if (machineObjectReference == null)
            {
                throw new ArgumentNullException("machineObjectReference");
            }
            if (teachPoints == null)
            {
                throw new ArgumentNullException("teachPoints");
            }
            // Only the two heads have teach positions, so any other robot resource is rejected
            // before the object lookup.
            if (robotResource != RobotResources.LeftHead && robotResource != RobotResources.RightHead)
            {
                throw new ArgumentException(string.Format("No teach positions available for {0}", robotResource), "robotResource");
            }
            var machineObject = FindMachineObject(machineObjectReference);
            if (machineObject == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + machineObjectReference);
            }

            // The given points replace those of the chosen head only; the other head's points
            // stay.
            machineObject.SetTeachPoints(robotResource, teachPoints);
            FireMachineObjectChanged(new MachineObjectEventArgs(machineObject, machineObject.Parent, MachineObjectChangedType.MachineObjectModified));

            // The result always holds the points of both heads after the change.
            return new TeachPositionsData(machineObject.GetTeachPoints(RobotResources.LeftHead), machineObject.GetTeachPoints(RobotResources.RightHead));
        }

        /// <summary>
        /// The configuration stays in memory; it is stored with WriteConfiguration.
        /// </summary>
        public void PersistMachineConfiguration()
        {
            logger.Debug("PersistMachineConfiguration: the offline configuration is kept in memory.");
        }

        public IMachineObjectData CreateMachineObject(MachineObjectReference machineObject)
        {
            return CreateMachineObject(machineObject, null, null);
        }

        public IMachineObjectData CreateMachineObject(MachineObjectReference machineObject, MachineObjectReference machineObjectParent)
        {
            return CreateMachineObject(machineObject, machineObjectParent, null);
        }

        /// <summary>
        /// Creates an object of the referenced description, named by the reference or by a
        /// generated name, as child of the given parent.
        /// </summary>
        public IMachineObjectData CreateMachineObject(MachineObjectReference machineObject, MachineObjectReference machineObjectParent, Guid? newObjectId)
        {
            if (machineObject == null)
            {
                throw new ArgumentNullException("machineObject");
            }
            // An unknown description or an unknown parent throws before anything is created.
            var description = GetMachineObjectDescription(machineObject.DescriptionName);
            if (description == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object description " + machineObject.DescriptionName);
            }
            IMachineObjectData parent = null;
            if (machineObjectParent != null)
            {
                parent = FindMachineObject(machineObjectParent);
                if (parent == null)
                {
                    throw new PalResourceNotAvailableException("Unknown parent machine object " + machineObjectParent);
                }
            }

            // A reference without an object name gets a generated one; for example,
            // "TrayDescription" with Tray1 and Tray2 in use gives "Tray3". A given name is not
            // checked for uniqueness.
            var name = string.IsNullOrEmpty(machineObject.ObjectName) ? GenerateObjectName(description.GetReference()) : machineObject.ObjectName;
            // The new object carries its description's parameters at their defaults (a reference has none and stays empty).
            var created = new MachineObjectData(description, newObjectId ?? Guid.NewGuid(), name,
                description.ParameterDescriptions.Select(p => p.CreateParameterFromObject(p.DefaultValue)),
                new MachineObjectReference[0], parent == null ? null : parent.GetReference());
            // The new object records its parent reference and is then registered in the cache
            // under that parent, and only then is the created event raised.
            _objectDataCache.CreateMachineObject(created, parent == null ? null : parent.GetReference());

            FireMachineObjectChanged(new MachineObjectEventArgs(created, created.Parent, MachineObjectChangedType.MachineObjectCreated));
            return created;
        }

        /// <summary>
        /// Creates a copy of the source object, with its parameter values, beside the source and
        /// named as the target (a self-naming object gets a generated name).
        /// </summary>
        public IMachineObjectData CopyMachineObject(MachineObjectReference machineObjectSource, MachineObjectReference machineObjectTarget)
        {
            // A null source throws ArgumentNullException from FindMachineObject. The target is
            // read only for its name, and only when the source's description lacks
            // ISelfNameProvider.
            var source = FindMachineObject(machineObjectSource);
            if (source == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + machineObjectSource);
            }
            var targetName = source.MachineObjectDescription.HasCapability("ISelfNameProvider") ? GenerateObjectName(source.MachineObjectDescription.GetReference()) : machineObjectTarget.ObjectName;
            // The copy is created as a sibling of the source with a new id. CreateMachineObject
            // raises the created event while the copy still has default values, and copying the
            // values afterwards raises no further event.
            var copy = (MachineObjectData)CreateMachineObject(MachineObjectReference.FromObject(source.DescriptionName, targetName), source.Parent);
            foreach (var parameter in source.Parameters)
            {
                copy.SetValue(parameter.Name, parameter.Value);
            }
            return copy;
        }

        [Obsolete("Use IActivitySession instead")]
        public MachineObjectReference CreateVial(MachineObjectReference target, int index, uint sampleScopeId)
        {
            throw new NotSupportedException("Vials of an activity session are not available offline.");
        }

        public IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, uint sampleScopeId)
        {
            // The sample scope id is ignored; volatile objects are the ordinary loaded objects
            // here.
            return GetMachineObject(machineObjectReference);
        }

        public IMachineObjectData GetVolatileObject(MachineObjectReference machineObjectReference, ParameterFragment parameterFragment, uint sampleScopeId)
        {
            return GetMachineObject(machineObjectReference, parameterFragment);
        }

        /// <summary>
        /// Deletes the object together with its children.
        /// </summary>
        public void DeleteMachineObject(MachineObjectReference reference)
        {
            var machineObject = FindMachineObject(reference);
            if (machineObject == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + reference);
            }
            // The parent is taken before deletion, falling back to the object's own parent
            // reference when the cache has no parent object, so the deleted event can still name
            // it.
            var parentObject = _objectDataCache.GetParentFromMachineObject(machineObject);
            var parent = parentObject == null ? machineObject.Parent : parentObject.GetReference();
            DeleteTree(machineObject);
            // Only the top object gets a deleted event; descendants removed with it raise none.
            FireMachineObjectChanged(new MachineObjectEventArgs(machineObject, parent, MachineObjectChangedType.MachineObjectDeleted));
        }

        /// <summary>
        /// Depth first, so children leave the cache before their parent, and child references with
        /// no loaded object are skipped. ToList takes a snapshot of the children before anything is
        /// deleted.
        /// </summary>
        private void DeleteTree(IMachineObjectData machineObject)
        {
            foreach (var child in machineObject.Children.ToList())
            {
                var childObject = _objectDataCache.GetMachineObject(child.ObjectId);
                if (childObject != null)
                {
                    DeleteTree(childObject);
                }
            }
            _objectDataCache.DeleteMachineObject(machineObject.ObjectId);
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects()
        {
            return GetMachineObjects(ParameterFragment.All, false);
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment)
        {
            return GetMachineObjects(parameterFragment, false);
        }

        /// <summary>
        /// Gets the root objects, with recursive set all objects.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetMachineObjects(ParameterFragment parameterFragment, bool recursive)
        {
            // The fragment only chooses between with and without parameters; any value other than
            // None counts as with.
            return _objectDataCache.GetMachineObjects(parameterFragment != ParameterFragment.None, recursive).ToList();
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment)
        {
            return GetMachineObjects(descriptionReference, parameterFragment, false);
        }

        /// <summary>
        /// Gets all objects the reference points to, wherever they are in the configuration: the
        /// objects of a description, the objects with a capability, or the one object of a unique
        /// reference. The search always covers the whole configuration, so recursive changes
        /// nothing here.
        /// </summary>
        public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference, ParameterFragment parameterFragment, bool recursive)
        {
            if (descriptionReference == null)
            {
                // A null reference falls back to the roots-or-all query, where recursive does
                // matter.
                return GetMachineObjects(parameterFragment, recursive);
            }
            // Each match goes through ApplyFragment, so with None the objects come back as copies
            // without parameters.
            return AllObjects().Where(o => o.IsReferenced(descriptionReference)).Select(o => ApplyFragment(o, parameterFragment)).ToList();
        }

        public IEnumerable<IMachineObjectData> GetMachineObjects(MachineObjectReference descriptionReference)
        {
            return GetMachineObjects(descriptionReference, ParameterFragment.All, false);
        }

        public IEnumerable<ITree<MachineObjectReference>> GetMachineObjectTrees()
        {
            // Builds one tree per root object.
            return _objectDataCache.GetMachineObjects(false, false).Select(BuildTree).ToList();
        }

        public ITree<MachineObjectReference> GetMachineObjectTree(MachineObjectReference machineObject)
        {
            var root = FindMachineObject(machineObject);
            if (root == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + machineObject);
            }
            return BuildTree(root);
        }

        /// <summary>
        /// Recurses through the cache by child id. A child reference with no loaded object becomes
        /// a leaf holding only that reference.
        /// </summary>
        private ITree<MachineObjectReference> BuildTree(IMachineObjectData machineObject)
        {
            var children = new List<ITree<MachineObjectReference>>();
            foreach (var child in machineObject.Children)
            {
                var childObject = _objectDataCache.GetMachineObject(child.ObjectId);
                children.Add(childObject == null ? new MachineObjectTree(child, null) : BuildTree(childObject));
            }
            return new MachineObjectTree(machineObject.GetReference(), children);
        }

        /// <summary>
        /// True when the reference parameter accepts the object: one of its allowed references
        /// (capability or description references) refers to the object, or it has none.
        /// </summary>
        private static bool AcceptsReference(IParameterDescription referenceParameter, IMachineObjectData machineObject)
        {
            // Null EnumValues means no restriction, so every object is accepted; an empty list of
            // allowed references accepts none.
            var allowed = referenceParameter.EnumValues;
            return allowed == null || allowed.EnumValues.Any(reference => machineObject.IsReferenced((MachineObjectReference)reference));
        }

        /// <summary>
        /// Gets the objects a reference parameter of the given object may point to.
        /// </summary>
        public IEnumerable<MachineObjectReference> GetMatchingObjects(MachineObjectReference machineObject, ParameterDescription<MachineObjectReference> referenceParameter)
        {
            if (referenceParameter == null)
            {
                throw new ArgumentNullException("referenceParameter");
            }
            // The object itself is excluded by id; a null object excludes nothing.
            return AllObjects()
                .Where(o => machineObject == null || o.ObjectId != machineObject.ObjectId)
                .Where(o => AcceptsReference(referenceParameter, o))
                .Select(o => o.GetReference())
                .ToList();
        }

        /// <summary>
        /// Gets the references of all objects the given reference points to.
        /// </summary>
        public IEnumerable<MachineObjectReference> GetMachineObjectsReferences(MachineObjectReference reference)
        {
            if (reference == null)
            {
                throw new ArgumentNullException("reference");
            }
            // Uses the same matching as FindMachineObject but returns every match, in cache order.
            return AllObjects().Where(o => o.IsReferenced(reference)).Select(o => o.GetReference()).ToList();
        }

        /// <summary>
        /// Generates a name not used yet: the description name without "Description" followed by
        /// the next free number, e.g. "Tray3".
        /// </summary>
        public string GenerateObjectName(MachineObjectReference descriptionReference)
        {
            if (descriptionReference == null)
            {
                throw new ArgumentNullException("descriptionReference");
            }
            // Replace removes every occurrence of "Description", not only a suffix. Counting
            // starts at 1 and takes the first unused number, so gaps are filled again: with Tray1
            // and Tray3 in use the result is Tray2. Name comparison is case-sensitive.
            var baseName = descriptionReference.DescriptionName.Replace("Description", string.Empty);
            var names = new HashSet<string>(AllObjects().Select(o => o.Name));
            var index = 1;
            while (names.Contains(baseName + index))
            {
                index++;
            }
            return baseName + index;
        }

        /// <summary>
        /// Gets the inaccessible spaces of the objects with a Cuboid parameter "InaccessibleSpace".
        /// </summary>
        public IEnumerable<InaccessibleSpaceData> GetObstacles()
        {
            var result = new List<InaccessibleSpaceData>();
            // Only IObstacle objects are considered, and of those only ones whose description has
            // InaccessibleSpace and whose value reads as a Cuboid; the others are skipped without
            // error.
            foreach (var machineObject in AllObjects().Where(o => o.MachineObjectDescription.HasCapability("IObstacle")))
            {
                Cuboid cuboid;
                if (machineObject.MachineObjectDescription.HasParameter("InaccessibleSpace") && machineObject.TryGetValue("InaccessibleSpace", out cuboid))
                {
                    result.Add(new InaccessibleSpaceData(machineObject.GetReference(), cuboid));
                }
            }
            return result;
        }

        public void ResetMachineObjectParameters(MachineObjectReference machineObjectReference)
        {
            ResetMachineObjectParameters(machineObjectReference, null);
        }

        /// <summary>
        /// Sets the given parameters (all when null) of the object and its descendants back to
        /// their default values.
        /// </summary>
        public void ResetMachineObjectParameters(MachineObjectReference machineObjectReference, IEnumerable<IParameterDescription> parameters)
        {
            var root = FindMachineObject(machineObjectReference);
            if (root == null)
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + machineObjectReference);
            }
            // Null resets every parameter. Otherwise only parameters with matching names are
            // reset, on the object and on every descendant.
            var names = parameters == null ? null : parameters.Select(p => p.Name).ToList();
            ResetTree(root, names);
        }

        private void ResetTree(IMachineObjectData machineObject, ICollection<string> parameterNames)
        {
            // The cast throws InvalidCastException for an object of any other type. The copy and
            // create paths of this class store MachineObjectData instances.
            var data = (MachineObjectData)machineObject;
            // ToList takes a snapshot of the parameters before they are reset.
            foreach (var parameter in data.Parameters.ToList())
            {
                if (parameterNames == null || parameterNames.Contains(parameter.Name))
                {
                    data.ResetParameter(parameter.Name);
                }
            }
            // Every object of the subtree gets a modified event, even where no name matched,
            // parent before children.
            FireMachineObjectChanged(new MachineObjectEventArgs(data, data.Parent, MachineObjectChangedType.MachineObjectModified));
            foreach (var child in data.Children)
            {
                var childObject = _objectDataCache.GetMachineObject(child.ObjectId);
                if (childObject != null)
                {
                    ResetTree(childObject, parameterNames);
                }
            }
        }

        /// <summary>
        /// These template and device configuration operations are virtual, so a derived service may
        /// provide them; here they always throw.
        /// </summary>
        public virtual IEnumerable<IMachineObjectData> ImportTemplates(string pathToTemplateDirectory)
        {
            throw new NotSupportedException("Templates are kept on the instrument and are not available offline.");
        }

        public virtual void RegisterTemplates(List<MachineObjectReference> machineObjects)
        {
            throw new NotSupportedException("Templates are kept on the instrument and are not available offline.");
        }

        public virtual void ExportTemplates(List<MachineObjectReference> machineObjects)
        {
            throw new NotSupportedException("Templates are kept on the instrument and are not available offline.");
        }

        public virtual void ImportDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            throw new NotSupportedException("Device configurations are kept on the devices and are not available offline.");
        }

        public virtual void ExportDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            throw new NotSupportedException("Device configurations are kept on the devices and are not available offline.");
        }

        public virtual void PersistDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            throw new NotSupportedException("Device configurations are kept on the devices and are not available offline.");
        }

        /// <summary>
        /// Stores the signal state in the signal's SignalOn parameter.
        /// </summary>
        public virtual void SetSignal(MachineObjectReference inputSignal, bool signalOn)
        {
            var signal = FindMachineObject(inputSignal);
            if (signal == null)
            {
                throw new PalResourceNotAvailableException("Unknown signal " + inputSignal);
            }
            // Only the SignalOn value changes; no MachineObjectChanged event is raised.
            signal.SetValue<bool>("SignalOn", signalOn);
        }

        /// <summary>
        /// Sets every existing teach point of every object to zero, keeping their number.
        /// </summary>
        public void ResetTeachPoints()
        {
            // Points are zeroed while their count is kept: for example, three left-head points
            // become three zero vectors with their original units. No events are raised.
            foreach (var machineObject in AllObjects())
            {
                foreach (var resource in new[] { RobotResources.LeftHead, RobotResources.RightHead })
                {
                    var points = machineObject.GetTeachPoints(resource).ToList();
                    if (points.Count > 0)
                    {
                        machineObject.SetTeachPoints(resource, points.Select(p => new Vector(0.0, 0.0, 0.0, p.Unit)).ToList());
                    }
                }
            }
        }

        public void ResetTeachingAndCalibration(string robotArmModuleIdentification)
        {
            throw new NotSupportedException("Teaching and calibration need the robot and are not available offline.");
        }

        public virtual void SetStackDrawerMagnetPlateLocation(MachineObjectReference stackDrawer, StackDrawerMagnetPlateLocation location)
        {
            throw new NotSupportedException("Stack drawers need the instrument and are not available offline.");
        }

        public string[] GetValveDriveConfigurationFileNames()
        {
            // Every dictionary access is under this lock. Names come back sorted by the default
            // string comparer.
            lock (_valveDriveConfigurations)
            {
                return _valveDriveConfigurations.Keys.OrderBy(k => k).ToArray();
            }
        }

        public void SaveValveDriveConfiguration(string filename, byte[] data)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("filename");
            }
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            lock (_valveDriveConfigurations)
            {
                // A clone is stored, so later changes to the caller's array do not alter the saved
                // file. An existing name, in any letter case, is overwritten.
                _valveDriveConfigurations[filename] = (byte[])data.Clone();
            }
        }

        public Stream GetValveDriveConfiguration(string filename)
        {
            lock (_valveDriveConfigurations)
            {
                // The returned stream is read-only and wraps the stored array without copying it.
                // A null filename makes TryGetValue throw ArgumentNullException.
                byte[] data;
                if (!_valveDriveConfigurations.TryGetValue(filename, out data))
                {
                    throw new PalResourceNotAvailableException("Unknown valve drive configuration " + filename);
                }
                return new MemoryStream(data, false);
            }
        }

        public void DeleteValveDriveConfiguration(string filename)
        {
            lock (_valveDriveConfigurations)
            {
                // Removing an unknown name does nothing.
                _valveDriveConfigurations.Remove(filename);
            }
        }

        #endregion
    }
}
