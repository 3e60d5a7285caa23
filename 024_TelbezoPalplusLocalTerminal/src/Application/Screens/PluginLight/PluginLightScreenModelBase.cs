using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.PlugInSystem.Light;
using Telbezo.Palplus.LocalTerminal.Application.Main;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusObjects.Specialized.PlugInLight;

namespace Telbezo.Palplus.LocalTerminal.Application.Screens.PluginLight
{
    /// <summary>
    /// Base class for all screen objects related to the plugin Light!
    /// </summary>
    public abstract class PluginLightScreenModelBase : ApplicationScreenModelBase
    {
        /// <summary>
        /// Current plugin Light object!
        /// </summary>
        private PlugInLightMachineObjectBaseData _pluginLightObject;
        
        /// <summary>
        /// Cached all other existing plugins!
        /// </summary>
        private List<PlugInLightMachineObjectBaseData> _allOtherExistingPlugins;

        /// <summary>
        /// Accessor on the <see cref="_pluginLightObject"/>
        /// </summary>
        public PlugInLightMachineObjectBaseData PluginLightObject
        {
            get { return _pluginLightObject; }
        }

        /// <summary>
        /// Constructor!
        /// </summary>
        /// <param name="pluginLightObject">Plugin Light object!</param>
        protected PluginLightScreenModelBase(IMachineObjectData pluginLightObject)
        {
            _pluginLightObject = new PlugInLightMachineObjectBaseData(pluginLightObject);
        }

        /// <summary>
        /// Refreshes the cached PluginLightObject!
        /// </summary>
        protected void RefreshPluginLightObject()
        {
            // The object is re-read by its reference and rewrapped, replacing the cached wrapper
            // instead of updating it in place.
            var pluginLightObject = MachineServices.DataService.GetMachineObject(_pluginLightObject.GetReference());
            _pluginLightObject = new PlugInLightMachineObjectBaseData(pluginLightObject);
        }

        /// <summary>
        /// Refresh all except for the current object!
        /// </summary>
        protected void RefreshAllOtherExistingPlugins()
        {
            // The list is reset before the controller check, so without a controller the cache is
            // an empty list and the lazy getter will not query again.
            _allOtherExistingPlugins = new List<PlugInLightMachineObjectBaseData>();
            var controller = Controller;
            if (controller != null)
            {
                var otherPlugins =
                    controller.MachineServices.DataService.GetMachineObjects(
                                                                             MachineObjectReference
                                                                                 .FromCapability("IPlugInLightObject"));
                foreach (var pluginMachineObjectData in otherPlugins)
                {
                    // Skip current object!
                    if (object.Equals(_pluginLightObject.ObjectId, pluginMachineObjectData.ObjectId))
                    {
                        continue;
                    }

                    var otherPlugin = new PlugInLightMachineObjectBaseData(pluginMachineObjectData);

                    // Don't add objects to remove!
                    if (otherPlugin.State == PluginLightState.ToRemove)
                    {
                        continue;
                    }
                    _allOtherExistingPlugins.Add(otherPlugin);
                }
            }
        }

        /// <summary>
        /// Accessor on the <see cref="_allOtherExistingPlugins"/>
        /// </summary>
        public IEnumerable<PlugInLightMachineObjectBaseData> AllOtherExistingPlugins
        {
            get
            {
                // The list is loaded only on first access; later changes are seen only after
                // RefreshAllOtherExistingPlugins is called again.
                if (_allOtherExistingPlugins == null)
                {
                    RefreshAllOtherExistingPlugins();
                }

                return _allOtherExistingPlugins;
            }
        }

        /// <summary>
        /// Get the next available IP port!
        /// </summary>
        /// <returns>a non existing IP port!</returns>
        public int GetNextAvailableIpPort()
        {
            // Test every port starting from the system default
            var port = PluginLightConstants.DefaultAdapterPort;
            var allOtherPlugins = AllOtherExistingPlugins.ToList();
            while (true)
            {
                // Continue till an available port is found and skip
                // system reserved ports!
                if (allOtherPlugins.FirstOrDefault(p => p.AdapterPort.Value.Equals(port)) == null)
                {
                    break;
                }
                
                port++;
                if (port > 65535)
                {
                    // Past 65535 the search wraps to 4000, not to the default port, so ports below
                    // 4000 are never handed out after a wrap. If every candidate is taken the loop
                    // never ends.
                    port = 4000;
                }

                // 64000 and 64500 are stepped over here; the step lands on the next port without
                // checking it, so that port is tested on the next pass.
                if (port == 64000 || port == 64500)
                {
                    port++;
                }
            }

            return port;
        }
    }
}
