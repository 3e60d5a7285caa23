/*
 * Holds the modules chosen by the main screen entries of the terminal settings, each with the text
 * of its configured parameters, and refreshes them as notifications arrive. Enabling resolves each
 * entry's query address into one or more machine objects and reads their values. After that,
 * UpdateModule replaces a changed object and rereads it, while UpdateSubscriptionValue patches a
 * single value. The module list is swapped and read under one lock, and ModulesChanged is raised
 * outside it after any update. While disabled, both update methods return at once; disposing also
 * drops every handler.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NLog;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens
{
    /// <summary>
    /// Keeps the modules the home screen shows (the module entries of the terminal settings) and
    /// their parameter values up to date with the machine's change and data logging events.
    /// </summary>
    internal sealed class ModuleUpdater : IDisposable
    {
        private static readonly Logger logger = LogManager.GetLogger(typeof(ModuleUpdater).FullName);

        private readonly TerminalController controller;
        /// <summary>
        /// Guards the modules field and the Values dictionaries between the update methods and
        /// readers of Modules.
        /// </summary>
        private readonly object syncObject = new object();
        /// <summary>
        /// Replaced wholesale by Reload; the update methods only change the items inside it.
        /// </summary>
        private List<ModuleData> modules = new List<ModuleData>();
        /// <summary>
        /// Read without the lock. The update methods check it before doing any work.
        /// </summary>
        private bool enabled;

        public ModuleUpdater(TerminalController controller)
        {
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }

            this.controller = controller;
        }

        /// <summary>
        /// Occurs when a module or one of its values changed.
        /// </summary>
        public event EventHandler ModulesChanged;

        /// <summary>
        /// A module shown on the home screen with the values of its configured parameters.
        /// </summary>
        internal sealed class ModuleData
        {
            public ModuleData(TerminalSettings.ModuleEntry entry, IMachineObjectData machineObject)
            {
                Entry = entry;
                MachineObject = machineObject;
                Values = new Dictionary<string, string>();
            }

            public TerminalSettings.ModuleEntry Entry { get; private set; }

            /// <summary>
            /// Settable so that UpdateModule can swap in the latest copy of the object.
            /// </summary>
            public IMachineObjectData MachineObject { get; set; }

            /// <summary>
            /// Gets the title: the entry's title, else the module's name.
            /// </summary>
            public string Title
            {
                get { return string.IsNullOrEmpty(Entry.Title) ? MachineObject.Name : Entry.Title; }
            }

            /// <summary>
            /// Gets the shown values by parameter name.
            /// </summary>
            public IDictionary<string, string> Values { get; private set; }

            public override string ToString()
            {
                // For example, title "Pump" with values Speed=12 and Mode=Auto gives "Pump: Speed
                // 12, Mode Auto", in the dictionary's order. Without values, only the title is
                // returned.
                return Values.Count == 0 ? Title : Title + ": " + string.Join(", ", Values.Select(value => value.Key + " " + value.Value).ToArray());
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes are followed; enabling reloads the
        /// modules.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            // Setting true reloads every time, even when already enabled. Setting false keeps the
            // current modules but stops further updates.
            set
            {
                enabled = value;
                if (value)
                {
                    Reload();
                }
            }
        }

        public IEnumerable<ModuleData> Modules
        {
            get
            {
                lock (syncObject)
                {
                    // Returns a copy, so callers can enumerate it while Reload replaces the list.
                    return modules.ToList();
                }
            }
        }

        public void UpdateModule(IMachineObjectData machineObject, MachineObjectChangedType changeType)
        {
            if (!enabled || machineObject == null)
            {
                return;
            }

            bool changed = false;
            lock (syncObject)
            {
                // Every entry showing the same object is updated, so an object listed by two
                // entries changes in both.
                foreach (var module in modules.Where(item => item.MachineObject.ObjectId == machineObject.ObjectId))
                {
                    module.MachineObject = machineObject;
                    // ReadValues clears Values and refills it from the new object.
                    ReadValues(module);
                    changed = true;
                }
            }

            // Raised only when some module matched, and only after the lock is released.
            if (changed)
            {
                OnModulesChanged();
            }
        }

        public void UpdateSubscriptionValue(Guid objectId, string parameterName, object value, SubscriptionTopics subscriptionTopic)
        {
            if (!enabled)
            {
                return;
            }

            bool changed = false;
            lock (syncObject)
            {
                // Only parameters already present in Values are patched. These are exactly the
                // configured ones, because ReadValues creates a key for each of them.
                foreach (var module in modules.Where(item => item.MachineObject.ObjectId == objectId && item.Values.ContainsKey(parameterName)))
                {
                    // Converted with the current culture, as ReadValues does, so both paths
                    // produce the same text.
                    module.Values[parameterName] = Convert.ToString(value, CultureInfo.CurrentCulture);
                    changed = true;
                }
            }

            if (changed)
            {
                OnModulesChanged();
            }
        }

        public void Deactivate()
        {
            enabled = false;
        }

        public void Dispose()
        {
            // Handlers are dropped so that a disposed updater notifies no one, even if it is
            // enabled again later.
            enabled = false;
            ModulesChanged = null;
        }

        private void Reload()
        {
            var loaded = new List<ModuleData>();
            // Missing module entries in the settings are treated as an empty list.
            foreach (var entry in TerminalSettings.Instance.MainScreen.ModuleEntries ?? new TerminalSettings.ModuleEntry[0])
            {
                // Entries without a query address are skipped.
                if (string.IsNullOrEmpty(entry.QueryAddress))
                {
                    continue;
                }

                // The try covers one entry, so an invalid address or a failing query drops only
                // that entry's modules.
                try
                {
                    var reference = MachineObjectReference.FromAddress(new Uri(entry.QueryAddress));
                    var dataService = controller.MachineServices.DataService;
                    // An address naming a single object yields one module. Otherwise the query can
                    // yield any number of modules, one per matching object.
                    var machineObjects = reference.IsObjectReference
                        ? new[] { dataService.GetMachineObject(reference) }
                        : dataService.GetMachineObjects(reference);
                    foreach (var machineObject in machineObjects)
                    {
                        var module = new ModuleData(entry, machineObject);
                        ReadValues(module);
                        loaded.Add(module);
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e, "Couldn't load the modules of {0}.", entry.QueryAddress);
                }
            }

            // The new list replaces the old one in a single step under the lock, so readers see
            // either the old set or the complete new one.
            lock (syncObject)
            {
                modules = loaded;
            }

            // Raised even when nothing was loaded, so the home screen empties its list as well.
            OnModulesChanged();
        }

        private static void ReadValues(ModuleData module)
        {
            // Every configured parameter gets a key. A parameter that is unset, or fails to read,
            // is stored as empty text.
            module.Values.Clear();
            foreach (var parameter in module.Entry.Parameters ?? new TerminalSettings.ParameterEntry[0])
            {
                string value = string.Empty;
                try
                {
                    if (module.MachineObject.IsSet(parameter.Name))
                    {
                        value = Convert.ToString(module.MachineObject.GetValue(parameter.Name), CultureInfo.CurrentCulture);
                    }
                }
                catch (PalException e)
                {
                    // Only PalException is logged here; the empty value is still stored below.
                    logger.Error(e, "Couldn't read parameter {0} of {1}.", parameter.Name, module.MachineObject.Name);
                }

                module.Values[parameter.Name] = value;
            }
        }

        private void OnModulesChanged()
        {
            // The handler is copied before the null check, so a concurrent Dispose cannot null it
            // between the check and the call.
            var handler = ModulesChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
