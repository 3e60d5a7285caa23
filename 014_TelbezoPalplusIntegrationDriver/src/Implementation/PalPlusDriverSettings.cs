/*
 * Exposes runtime driver settings over the driver's own services. Information center visibility is
 * kept in a per-panel cache, seeded with two panels, and reapplied through UpdateVisibility after
 * each Connect or Disconnect. UI work is marshalled to the dispatcher captured in the constructor.
 * Simulation settings are looked up on ISimulationService at every access, and the activity
 * timeout on RemotePalPlusMachineService. When a service is absent, getters either return a
 * neutral value or throw, and setters either do nothing or throw, depending on the property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telbezo.Palplus.Integration.Driver.Implementation.InformationCenter;
using Telbezo.Palplus.Integration.Driver.Settings;
using Telbezo.Palplus.PalPlusApi;
using Telbezo.Palplus.PalPlusApi.Remote;
using Telbezo.Palplus.PalPlusApi.Simulation;
using NLog;
using System.Windows.Threading;
using Telbezo.Palplus.Integration.Driver.Exceptions;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    internal class PalPlusDriverSettings : IPalPlusDriverSettings, IDisposable
    {
        private readonly PalPlusDriver _driver;
        private bool _showRobotInformationCenter;
        /// <summary>
        /// Holds the wanted visibility per panel title. The constructor adds the only keys: later
        /// setters overwrite existing keys and never add new ones.
        /// </summary>
        private readonly Dictionary<String, InformationCenterPanelVisibility> _driverSettingsCache = new Dictionary<string, InformationCenterPanelVisibility>();
        /// <summary>
        /// Captured from the constructing thread. Invoke compares against it to decide whether to
        /// marshal.
        /// </summary>
        private Dispatcher _dispatcher;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public PalPlusDriverSettings(PalPlusDriver driver)
        {
            this._showRobotInformationCenter = false;
            this._driver = driver;
            this._dispatcher = Dispatcher.CurrentDispatcher;
            //default values
            this._driverSettingsCache.Add(RobotInformationCenter.DesktopAppsInformationPanel, InformationCenterPanelVisibility.Visible);
            this._driverSettingsCache.Add(RobotInformationCenter.PendingMessagesInformationPanel, InformationCenterPanelVisibility.Visible);
        }

        /// <summary>
        /// With the information center switched off, the center is removed rather than
        /// disconnected. Disconnect errors are logged and swallowed, so the cached visibilities are
        /// still reapplied afterwards.
        /// </summary>
        internal void Disconnect()
        {
            if (!this._showRobotInformationCenter)
            {
                this._driver.RemoveRobotInformationCenter();
                return;
            }

            try
            {
                if (this._driver.RobotInformationCenter != null &&
                    this._driver.RobotInformationCenter.IsConnected)
                {
                    this._driver.RobotInformationCenter.Disconnect();
                }
            }
            catch (Exception e)
            {
                Logger.Error("Cannot disconnect from RobotInformationCenter! " + e.Message);
            }

            this.Invoke(this.UpdateVisibility);
        }

        /// <summary>
        /// The center is created on the dispatcher thread when missing, then connected. A connect
        /// failure is logged, not rethrown, and the cached visibilities are reapplied either way.
        /// </summary>
        internal void Connect()
        {
            if (!this._showRobotInformationCenter)
            {
                this._driver.RemoveRobotInformationCenter();
                return;
            }

            if (this._driver.RobotInformationCenter == null)
            {
                this.Invoke(() => { this._driver.CreateRobotInformationCenter(); });
            }
            try
            {
                this._driver.RobotInformationCenter.Connect();
            }
            catch (Exception e)
            {
                Logger.Error("Cannot connect with RobotInformationCenter !" + e.Message);
            }

            this.Invoke(UpdateVisibility);
        }

        /// <summary>
        /// Live panel titles are returned once a center exists. Before that, the cached keys are
        /// returned, which are the two defaults from the constructor.
        /// </summary>
        public IEnumerable<string> GetRobotInformationCenterPanels()
        {
            if (this._driver.RobotInformationCenter != null)
            {
                return this._driver.RobotInformationCenter.PanelModels.Select(x => x.Title).ToList();
            }

            return this._driverSettingsCache.Keys.ToArray();
        }

        /// <summary>
        /// Returns Unknown both when no center exists and when no panel has the given title.
        /// </summary>
        public InformationCenterPanelVisibility GetRobotInformationCenterPopUpVisiblity(string robotInformationPanel)
        {
            if (this._driver.RobotInformationCenter == null)
            {
                return InformationCenterPanelVisibility.Unknown;
            }

            return this._driver.RobotInformationCenter.PanelModels.FirstOrDefault(
                (x) => x.Title == robotInformationPanel)?.PanelVisibility ?? InformationCenterPanelVisibility.Unknown;
        }

        /// <summary>
        /// With a center, an unknown title returns false. A known title updates the live panel, and
        /// the cache too if that title is cached. Without a center, only an existing cache key is
        /// updated, and the result is true either way.
        /// </summary>
        public bool SetRobotInformationCenterPopUpVisibility(string robotInformationPanel,
            InformationCenterPanelVisibility visibility)
        {
            if (this._driver.RobotInformationCenter != null)
            {
                var model = this._driver.RobotInformationCenter.PanelModels.FirstOrDefault(
                    (x) => x.Title == robotInformationPanel);
                
                if (model == null)
                { 
                    return false;
                }

                model.PanelVisibility = visibility;
                if (this._driverSettingsCache.ContainsKey(robotInformationPanel))
                {
                    this._driverSettingsCache[robotInformationPanel] = visibility;
                }
                return true;
            }

            if (this._driverSettingsCache.TryGetValue(robotInformationPanel, out var _))
            {
                this._driverSettingsCache[robotInformationPanel] = visibility;
            }   
                return true;
        }

        public bool ShowRobotInformationCenter
        {
            get { return this._showRobotInformationCenter; }
            set
            {
                // Setting the current value is a no-op. A new value is stored, but it is only
                // acted on immediately while the driver is connected.
                if (value == this._showRobotInformationCenter)
                {
                    return;
                }

                this._showRobotInformationCenter = value;

                if (!this._driver.IsConnected)
                {
                    return;
                }

                if (this._showRobotInformationCenter)
                {
                    this.Connect();
                }
                else
                {
                    this.Disconnect();
                }
            }
        }


        /// <summary>
        /// When true, for a platform application that has been started, 
        /// SimulatedNotificationUpdates are generated for its activities.
        /// If a started platform application has any breakpoints, SimulatedNotificationUpdates are also generated.
        /// </summary>
        public bool EnableSimulatedNotificationUpdates
        {
            get
            {
                // Returns false when the driver has no simulation service, as in non-simulated
                // modes.
                var service = _driver.PalPlusServices.GetService<ISimulationService>();
                return service == null ? false : service.EnableSimulatedNotificationUpdates;
            }
            set
            {
                // With no simulation service the setter silently does nothing. An unchanged value
                // is not written back.
                var service = this._driver.PalPlusServices.GetService<ISimulationService>();
                if (service == null)
                {
                    return;
                }

                if (service.EnableSimulatedNotificationUpdates == value)
                {
                    return;
                }

                service.EnableSimulatedNotificationUpdates = value;
            }
        }

        /// <summary>
        /// Activities sent to the robot application are aborted when no response is received in this time.
        /// </summary>
        public TimeSpan ActivityOperationTimeout
        {
            get
            {
                // Only a RemotePalPlusMachineService carries connection settings. Any other
                // machine service makes the getter throw.
                var service = this._driver.PalPlusServices.GetService<IMachineRemoteService>() as RemotePalPlusMachineService;
                if (service != null)
                {
                    return service.ConnectionSettings.ActivityOperationTimeout;
                }
                throw new DriverOperationFailedException(String.Format("Could not get {0}", nameof(ActivityOperationTimeout)));
            }
            set
            {
                // The timeout is part of the connection settings, so it can only be changed while
                // the driver is disconnected.
                if (this._driver.IsConnected)
                {
                    throw new NotSupportedException(String.Format("{0} can only be set when the driver is not connected.", nameof(ActivityOperationTimeout)));
                } 
                
                var service = this._driver.PalPlusServices.GetService<IMachineRemoteService>() as RemotePalPlusMachineService;
                if (service == null)
                {
                    throw new DriverOperationFailedException(String.Format("Could not set {0}", nameof(ActivityOperationTimeout)));
                }
                service.ConnectionSettings.ActivityOperationTimeout = value;
            }
        }

        /// <summary>
        /// How long a script execution takes in a simulation scheduler.
        /// Has no effect if the scheduler does not support script simulation.
        /// </summary>
        public TimeSpan ScriptExecutionSimulationTime
        {
            get
            {
                var service = this._driver.PalPlusServices.GetService<ISimulationService>();
                // Reads TimeSpan.Zero without a simulation service, and a set is then ignored.
                return service == null ? TimeSpan.Zero : service.ScriptExecutionSimulationTime;
            }
            set
            {
                var service = this._driver.PalPlusServices.GetService<ISimulationService>();
                if (service == null)
                {
                    return;
                }

                service.ScriptExecutionSimulationTime = value;
            }
        }

        /// <summary>
        /// True enables a simulation of injection the start ready signal and the end ready signal
        /// for the EndReady changes.
        /// </summary>
        public bool EnableReadySignalSimulation
        {
            get
            {
                var service = this._driver.PalPlusServices.GetService<ISimulationService>();
                return service == null ? false : service.EnableReadySignalSimulation;
            }
            set
            {
                // Unlike EnableSimulatedNotificationUpdates, this setter throws when the
                // simulation service is missing.
                var service = this._driver.PalPlusServices.GetService<ISimulationService>();
                if (service == null)
                {
                    throw new DriverServiceException("Simulation Service not available!");
                }
                service.EnableReadySignalSimulation = value;
            }
        }
        
        /// <summary>
        /// Set and Get the signal for test injection.
        /// </summary>
        public IModule SimulationInjectSignal
        {
            get
            {
                var service = this._driver.PalPlusServices.GetService<ISimulationService>();
                if (service== null)
                {
                    return null;
                }
                // The raw injected signal becomes an IModule through the configuration service's
                // ModuleManager. The getter returns null if either service is missing or the
                // configuration service is not a PalPlusConfigurationService.
                var configurationService = Telbezo.Palplus.Integration.Driver.PalPlusConfigurationServiceLocatorExtension.GetConfigurationService(this._driver.Services) as Telbezo.Palplus.Integration.Driver.Implementation.Configuration.PalPlusConfigurationService;

                if (configurationService != null)
                {
                    return configurationService.ModuleManager.ToModule(service.TestInjectSignal, true);
                }

                return null;

            }
            set
            {
                // Only an OutputSignal is accepted, and its DataObject is what reaches the
                // simulation service. A null value or any other module type throws
                // ArgumentNullException.
                var module = value as Integration.Driver.Modules.OutputSignal;
                if (module == null)
                {
                    throw new ArgumentNullException(nameof(this.SimulationInjectSignal));
                }
                var service = this._driver.PalPlusServices.GetService<ISimulationService>();
                if (service == null)
                {
                    throw new DriverServiceException("Simulation Service not available!");
                }
                service.TestInjectSignal = module.DataObject;
            }
        }

        internal void Invoke(Action raise)
        {
            // Off the captured dispatcher's thread, the action runs synchronously through
            // Dispatcher.Invoke at Normal priority. On that thread, or with no dispatcher, it runs
            // inline.
            if (this._dispatcher != null && !this._dispatcher.CheckAccess())
            {
                this._dispatcher.Invoke(DispatcherPriority.Normal, raise);
            }
            else
            {
                raise();
            }
        }

        private void UpdateVisibility()
        {
            if (this._driver.RobotInformationCenter == null)
            {
                return;
            }

            // Each cached title is matched to a live panel. Panels missing from the cache keep
            // their visibility, and cached titles with no live panel are skipped.
            foreach (KeyValuePair<string, InformationCenterPanelVisibility> entry in this._driverSettingsCache)
            {
                var sensor =
                    this._driver.RobotInformationCenter.PanelModels.FirstOrDefault((x) => x.Title == entry.Key);
                if (sensor != null)
                {
                    sensor.PanelVisibility = entry.Value;
                }
            }
        }

        public void Dispose()
        {
            // Disposing always removes the information center, whatever ShowRobotInformationCenter
            // is set to.
            this._driver.RemoveRobotInformationCenter();
        }
    }
}
