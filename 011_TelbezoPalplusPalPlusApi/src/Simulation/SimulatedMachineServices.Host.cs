/*
 * Emulates the host-side services of a machine in simulation. Templates and device configurations
 * travel as indented XML files in subfolders of UsbDiskPath. A single in-memory user backup holds
 * the configuration as bytes. The logbook is a locked in-memory list with a notification event,
 * and PlugIn-Light modules connect against a fixed list of adapters. Every change to a machine
 * object is made on a MachineObjectData copy of the stored object and only takes effect through
 * SaveMachineObject. GetDevice is the common gate: it rejects unknown references and objects whose
 * description lacks the required capability before any file is touched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;

using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Base.Logbook;
using Telbezo.Palplus.Base.Messaging;
using Telbezo.Palplus.Base.PlugInSystem.Light;
using Telbezo.Palplus.PalPlusApi.Offline;

namespace Telbezo.Palplus.PalPlusApi.Simulation
{
    /// <summary>
    /// The host side of the simulated machine: its USB disk (a folder) with the module templates
    /// and device configurations exported to it, the emulated wheel, the user backup, the clock
    /// and the PlugIn-Light (Lantronix) adapters on its network.
    /// </summary>
    partial class SimulatedMachineServices : IHardwareAccessService
    {
        /// <summary>
        /// Subfolder names beneath the USB disk folder; export always writes into them, while
        /// template import falls back to the folder it is given.
        /// </summary>
        private const string TemplatesFolder = "Templates";
        private const string DeviceConfigFolder = "DeviceConfig";

        /// <summary>
        /// Adapters the simulated network offers; both share one address and differ only by port,
        /// which is how ConnectPluginLight tells them apart. UpdateLantronix replaces entries but
        /// never adds one.
        /// </summary>
        private readonly List<LantronixAdapterInfo> lantronixAdapters = new List<LantronixAdapterInfo>
        {
            new LantronixAdapterInfo { Name = "XPort-1", Address = "127.0.0.1", Port = 10001, SubnetMask = "255.0.0.0", MacAddress = "00-20-4A-00-00-01", Info = "RS232;Baud9600;Data8Bit;Stop1Bit;None;None" },
            new LantronixAdapterInfo { Name = "XPort-2", Address = "127.0.0.1", Port = 10002, SubnetMask = "255.0.0.0", MacAddress = "00-20-4A-00-00-02", Info = "RS232;Baud19200;Data8Bit;Stop1Bit;None;None" }
        };

        /// <summary>
        /// Shared by WriteLogbookEntry and LogbookEntries, which both lock on this list itself.
        /// </summary>
        private readonly List<ILogbookEntry> logbookEntries = new List<ILogbookEntry>();

        /// <summary>
        /// Only decides whether WaitForKnobReading sleeps; the reading has no increments either
        /// way.
        /// </summary>
        private bool wheelEnabled;
        private TimeSpan clockOffset;
        /// <summary>
        /// Null until StoreUserBackup runs; only one backup is held, and each store replaces the
        /// previous bytes.
        /// </summary>
        private byte[] userBackup;

        /// <summary>
        /// Gets or sets the folder that stands for the USB disk attached to the machine.
        /// </summary>
        public string UsbDiskPath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UsbDisk");

        public void EnableWheel()
        {
            wheelEnabled = true;
        }

        public void DisableWheel()
        {
            wheelEnabled = false;
        }

        /// <summary>
        /// Nobody turns the emulated wheel: the reading comes after the wait, without increments.
        /// </summary>
        public WheelData WaitForKnobReading(int returnOnTimeAbsolute)
        {
            // The argument goes to Thread.Sleep as milliseconds; with the wheel off, or a value of
            // zero or less, the call returns at once.
            if (wheelEnabled && returnOnTimeAbsolute > 0)
            {
                Thread.Sleep(returnOnTimeAbsolute);
            }

            return new WheelData(0, WheelData.WheelDirection.None);
        }

        #region templates and device configurations on the USB disk

        public override IEnumerable<IMachineObjectData> ImportTemplates(string pathToTemplateDirectory)
        {
            // Prefers the Templates subfolder that ExportTemplates writes to, so either the USB
            // disk root or the subfolder itself can be passed.
            var directory = Directory.Exists(Path.Combine(pathToTemplateDirectory, TemplatesFolder)) ? Path.Combine(pathToTemplateDirectory, TemplatesFolder) : pathToTemplateDirectory;
            if (!Directory.Exists(directory))
            {
                throw new PalResourceNotAvailableException("No template directory " + directory);
            }

            var imported = new List<IMachineObjectData>();
            // Every XML file in the folder is imported, whatever its name; a file with an unknown
            // description aborts the import, and earlier files stay saved.
            foreach (var file in Directory.GetFiles(directory, "*.xml"))
            {
                var template = ReadMachineObjectFile(file);
                var reference = MachineObjectReference.FromObject(template.DescriptionName, template.Name, template.ObjectId);
                // A missing object is first created under its description and name with the file's
                // ObjectId, so the save below has a target; an existing object is overwritten by
                // the template values.
                if (!HasMachineObject(reference))
                {
                    CreateMachineObject(MachineObjectReference.FromObject(template.DescriptionName, template.Name), null, template.ObjectId);
                }

                SaveMachineObject(template);
                // Returns the object as the store holds it after the save, not the deserialized
                // copy.
                imported.Add(GetMachineObject(reference));
            }

            return imported;
        }

        public override void RegisterTemplates(List<MachineObjectReference> machineObjects)
        {
            foreach (var machineObject in machineObjects)
            {
                // Only validates: an unknown or non-template object throws and stops the loop.
                GetDevice(machineObject, "ITemplateBasedMachineObject");
            }
        }

        public override void ExportTemplates(List<MachineObjectReference> machineObjects)
        {
            foreach (var machineObject in machineObjects)
            {
                var template = GetDevice(machineObject, "ITemplateBasedMachineObject");
                // Every occurrence of Description is removed from the description name, so
                // template Gripper1 of GripperDescription becomes Gripper.Gripper1.xml.
                var fileName = string.Format("{0}.{1}.xml", template.DescriptionName.Replace("Description", string.Empty), template.Name);
                WriteMachineObjectFile(template, Path.Combine(UsbDiskPath, TemplatesFolder, fileName));
            }
        }

        /// <summary>
        /// Loads the configuration last exported from each device back into the device.
        /// </summary>
        public override void ImportDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            foreach (var machineObject in machineObjects)
            {
                var device = GetDevice(machineObject, "IImportExportDeviceConfig");
                // The file ExportDeviceConfig writes for this device name.
                var file = Path.Combine(UsbDiskPath, DeviceConfigFolder, device.Name + ".xml");
                if (!File.Exists(file))
                {
                    throw new PalResourceNotAvailableException("No device configuration of " + device.Name + " on the USB disk.");
                }

                // Starts from the device's current values and overlays only the parameters found
                // in the file, so parameters missing from it keep their values; devices earlier in
                // the list stay updated if a later one fails.
                var update = new MachineObjectData(device);
                foreach (var parameter in ReadMachineObjectFile(file).Parameters)
                {
                    update.SetValue(parameter.Name, parameter.Value);
                }

                SaveMachineObject(update);
            }
        }

        public override void ExportDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            foreach (var machineObject in machineObjects)
            {
                var device = GetDevice(machineObject, "IImportExportDeviceConfig");
                // Overwrites any earlier export under the same device name.
                WriteMachineObjectFile(device, Path.Combine(UsbDiskPath, DeviceConfigFolder, device.Name + ".xml"));
            }
        }

        /// <summary>
        /// The simulated devices keep their current configuration: each one is only checked.
        /// </summary>
        public override void PersistDeviceConfig(List<MachineObjectReference> machineObjects)
        {
            foreach (var machineObject in machineObjects)
            {
                GetDevice(machineObject, "IImportExportDeviceConfig");
            }
        }

        private IMachineObjectData GetDevice(MachineObjectReference reference, string capability)
        {
            // The null test comes first, so HasMachineObject is never called with null.
            if (reference == null || !HasMachineObject(reference))
            {
                throw new PalResourceNotAvailableException("Unknown machine object " + reference);
            }

            var device = GetMachineObject(reference);
            if (!device.MachineObjectDescription.HasCapability(capability))
            {
                throw new PalInvalidOperationException(device.Name + " is no " + capability);
            }

            return device;
        }

        /// <summary>
        /// Writes the object with the values of all its parameters (defaults included).
        /// </summary>
        private static void WriteMachineObjectFile(IMachineObjectData machineObject, string file)
        {
            // Works on a copy so the stored object is untouched; writing each parameter back as a
            // value of the copy is how defaults end up in the file.
            var data = new MachineObjectData(machineObject);
            foreach (var description in machineObject.MachineObjectDescription.ParameterDescriptions)
            {
                data.SetValue(description.Name, data.GetValue(description.Name));
            }

            // Creates the Templates or DeviceConfig folder on first export and leaves an existing
            // folder as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true }))
            {
                MachineObjectData.XmlSerializer.Serialize(writer, data);
            }
        }

        private MachineObjectData ReadMachineObjectFile(string file)
        {
            MachineObjectData data;
            using (var reader = XmlReader.Create(file))
            {
                // The deserialized data only names its description; it is usable once
                // CompleteDeserialization binds it to the description this machine knows.
                data = (MachineObjectData)MachineObjectData.XmlSerializer.Deserialize(reader);
            }

            var description = GetMachineObjectDescription(data.DescriptionName);
            if (description == null)
            {
                throw new PalInvalidResourceException("Unknown machine object description " + data.DescriptionName + " in " + file);
            }

            ((IPartialSerialized)data).CompleteDeserialization(description);
            return data;
        }

        #endregion

        #region logbook

        /// <summary>
        /// Writes an entry into the machine's logbook (system messages and executed activities).
        /// </summary>
        private void WriteLogbookEntry(string message, SystemMessageSeverity severity)
        {
            var now = GetDateTime();
            // The time comes from the machine clock GetDateTime. The entry also stores the local
            // UTC offset at that instant in hours, for example 2.0 in a zone two hours ahead.
            var entry = new LogbookEntryData(Guid.NewGuid(), message, (int)severity, now, TimeZoneInfo.Local.GetUtcOffset(now).TotalHours);
            lock (logbookEntries)
            {
                logbookEntries.Add(entry);
            }

            // The handler is copied first so an unsubscribe between the null test and the call
            // cannot leave a null delegate; it runs outside the lock.
            var handler = NewEntryAdded;
            if (handler != null)
            {
                handler(this, new LogbookEntryCreatedEventArgs(entry));
            }
        }

        private IEnumerable<ILogbookEntry> LogbookEntries(Func<ILogbookEntry, bool> predicate)
        {
            lock (logbookEntries)
            {
                // ToList runs inside the lock so callers get a snapshot; a lazy Where would
                // enumerate later while WriteLogbookEntry may be adding.
                return logbookEntries.Where(predicate).ToList();
            }
        }

        #endregion

        #region user backup

        private void StoreUserBackup()
        {
            using (var stream = new MemoryStream())
            {
                // The whole configuration is serialized into memory, and the bytes are kept only
                // once writing has finished.
                WriteConfiguration(new StreamPalPlusDataProvider(stream));
                userBackup = stream.ToArray();
            }
        }

        private void RestoreUserBackup()
        {
            if (userBackup == null)
            {
                // Without an earlier StoreUserBackup there is nothing to restore.
                throw new PalResourceNotAvailableException("No user backup on the machine.");
            }

            // A fresh stream over the stored bytes, so the same backup can be restored any number
            // of times.
            ReadConfiguration(new StreamPalPlusDataProvider(new MemoryStream(userBackup)));
        }

        #endregion

        #region PlugIn-Light adapters

        private bool ConnectPluginLight(MachineObjectReference machineObject)
        {
            var module = new MachineObjectData(GetMachineObject(machineObject));
            var address = module.GetValue("AdapterAddressWritable") as string;
            // A missing port value converts to 0 and a missing address stays null, so neither
            // matches an adapter and the error branch is taken.
            var port = Convert.ToInt32(module.GetValue("AdapterPortWritable"));
            // Address and port must both match: the listed address with port 10002 finds XPort-2,
            // while port 10003 finds nothing.
            var adapter = lantronixAdapters.FirstOrDefault(candidate => candidate.Address == address && candidate.Port == port);
            if (adapter == null)
            {
                // State code, state text and error are set together and saved before returning
                // false.
                module.SetValue("AdapterStateCode", 4);
                module.SetValue("AdapterState", "Error");
                module.SetValue("AdapterError", "No adapter at " + address + ":" + port);
                SaveMachineObject(module);
                return false;
            }

            // Copies the adapter's MAC address and serial settings into the module and clears any
            // earlier error.
            module.SetValue("AdapterMACAddress", adapter.MacAddress);
            module.SetValue("AdapterSerialInformation", adapter.Info);
            module.SetValue("AdapterStateCode", 8);
            module.SetValue("AdapterState", "Connected");
            module.SetValue("AdapterError", string.Empty);
            SaveMachineObject(module);
            return true;
        }

        private void DisconnectPluginLight(MachineObjectReference machineObject, bool disable)
        {
            var module = new MachineObjectData(GetMachineObject(machineObject));
            // Disabling also clears the writable address and adapter details, so a later connect
            // needs a new address; stopping keeps them for a reconnect.
            if (disable)
            {
                module.SetValue("AdapterAddressWritable", string.Empty);
                module.SetValue("AdapterMACAddress", string.Empty);
                module.SetValue("AdapterSerialInformation", string.Empty);
            }

            module.SetValue("AdapterStateCode", disable ? 5 : 3);
            module.SetValue("AdapterState", disable ? "Disabled" : "Stopped");
            SaveMachineObject(module);
        }

        private void UpdateLantronix(LantronixAdapterInfo adapterInfo)
        {
            // An adapter is found by id or by MAC address, so an update may change one of the two
            // but not both at once.
            var index = lantronixAdapters.FindIndex(candidate => candidate.AdapterId == adapterInfo.AdapterId || candidate.MacAddress == adapterInfo.MacAddress);
            if (index < 0)
            {
                throw new PalResourceNotAvailableException("No adapter " + adapterInfo.Name + " on the network.");
            }

            // Replaces the whole entry, address and port included, which changes what
            // ConnectPluginLight can find.
            lantronixAdapters[index] = adapterInfo;
        }

        /// <summary>
        /// A homed module that reports its homing state has it set.
        /// </summary>
        private void HomeModule(IActivityData activity)
        {
            // Activities without a known Target, or targets without an IsHomed parameter, are
            // skipped without error.
            var target = activity.GetValue("Target") as MachineObjectReference;
            if (target != null && HasMachineObject(target))
            {
                var module = new MachineObjectData(GetMachineObject(target));
                if (module.MachineObjectDescription.HasParameter("IsHomed"))
                {
                    module.SetValue("IsHomed", true);
                    SaveMachineObject(module);
                }
            }
        }

        #endregion
    }
}
