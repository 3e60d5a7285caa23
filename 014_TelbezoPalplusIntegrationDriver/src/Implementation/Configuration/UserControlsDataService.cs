/*
 * Builds a configuration request object for each user control (method editor, logbook, valve
 * drive, tray, tool, exchange and client settings) and passes it to the configuration base
 * service, which returns the matching data packet. The typed getters fetch that packet and turn it
 * into a configuration object with CreateConfiguration<T>. Saving hands a packet straight to the
 * same service. The collector getters construct a status collector bound to the driver and, if
 * asked, activate it before returning. The only state is the driver and the configuration service
 * set in the constructor.
 */
using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.ClientServer;
using Telbezo.Palplus.Integration.Driver.Controls;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors.Scheduler;
using Telbezo.Palplus.Integration.Driver.Controls.LogbookConfiguration;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.ValveDriveConfigurations;
using Telbezo.Palplus.Integration.Driver.DataExchange;
using Telbezo.Palplus.PalPlusApi.Remote;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Configuration
{
    public class UserControlsDataService : IPalPlusUserControlsService
    {
        /// <summary>
        /// Every packet read and the save go through this one instance. It is set once in the
        /// constructor and never null-checked, so a null argument only surfaces on the first call.
        /// </summary>
        private readonly PalPlusConfigurationBaseService _configurationServiceAccess;

        /// <summary>
        /// Passed to each collector built below; the packet methods do not use it.
        /// </summary>
        internal readonly IPalPlusDriverInternal Driver;

        internal UserControlsDataService(IPalPlusDriverInternal driver, PalPlusConfigurationBaseService configurationService)
        {
            Driver = driver;
            _configurationServiceAccess = configurationService;
        }

        /// <summary>
        /// Forwards the packet unchanged; no checks happen here.
        /// </summary>
        public void SaveUserControlData(UserControlDataPacket dataPacket)
        {
            _configurationServiceAccess.SaveUserControlData(dataPacket);
        }

        /// <summary>
        /// The method name goes into the request object, so the returned packet belongs to that
        /// method.
        /// </summary>
        public UserControlDataPacket GetMethodEditorConfigurationPacket(string methodName)
        {
            return _configurationServiceAccess.GetUserControlDataFor(new MethodEditorConfiguration(methodName));
        }

        public UserControlDataPacket GetLogbookPacket()
        {
            return _configurationServiceAccess.GetUserControlDataFor(new LogbookConfiguration());
        }

        /// <summary>
        /// Works in two steps: it fetches the packet for methodName through the method above, then
        /// converts it with CreateConfiguration into the typed configuration.
        /// </summary>
        public MethodEditorConfiguration GetMethodEditorConfiguration(string methodName)
        {
            return GetMethodEditorConfigurationPacket(methodName).CreateConfiguration<MethodEditorConfiguration>();
        }

        public UserControlDataPacket GetValveDriveConfigurationPacket()
        {
            return _configurationServiceAccess.GetUserControlDataFor(new ValveDriveConfiguration());
        }

        /// <summary>
        /// Same request as the parameterless overload, except the request object is built with the
        /// given list of strings.
        /// </summary>
        public UserControlDataPacket GetValveDriveConfigurationPacket(List<string> configurations)
        {
            return _configurationServiceAccess.GetUserControlDataFor(new ValveDriveConfiguration(configurations));
        }

        public UserControlDataPacket GetTrayConfigurationPacket()
        {
            return _configurationServiceAccess.GetUserControlDataFor(new TrayConfiguration());
        }


        public TrayConfiguration GetTrayConfiguration()
        {
            return GetTrayConfigurationPacket().CreateConfiguration<TrayConfiguration>();
        }

        /// <summary>
        /// Identifies a single tool by its URI, unlike GetToolsConfigurationPacket below, whose
        /// request takes no argument.
        /// </summary>
        public UserControlDataPacket GetToolConfigurationPacket(System.Uri toolToConfigure)
        {
            return _configurationServiceAccess.GetUserControlDataFor(new ToolUpdateConfiguration(toolToConfigure));
        }

        public UserControlDataPacket GetToolsConfigurationPacket()
        {
            return _configurationServiceAccess.GetUserControlDataFor(new ToolsUpdateConfiguration());
        }

        public ToolUpdateConfiguration GetToolConfiguration(System.Uri toolToConfigure)
        {
            return GetToolConfigurationPacket(toolToConfigure).CreateConfiguration<ToolUpdateConfiguration>();
        }


        /// <summary>
        /// The syringe, plunger and needle type requests all pass null as the second constructor
        /// argument, so only the tool URI sets them apart.
        /// </summary>
        public UserControlDataPacket GetSyringeExchangeConfigurationPacket(System.Uri toolToConfigure)
        {
            return _configurationServiceAccess.GetUserControlDataFor(new SyringeExchangeConfiguration(toolToConfigure, null));
        }

        public UserControlDataPacket GetPlungerExchangeConfigurationPacket(System.Uri toolToConfigure)
        {
            return _configurationServiceAccess.GetUserControlDataFor(new PlungerExchangeConfiguration(toolToConfigure, null));
        }

        /// <summary>
        /// Of the three exchange kinds, only the syringe exchange has a typed getter; plunger and
        /// needle type callers get the raw packet.
        /// </summary>
        public SyringeExchangeConfiguration GetSyringeExchangeConfiguration(System.Uri toolToConfigure)
        {
            return GetSyringeExchangeConfigurationPacket(toolToConfigure).CreateConfiguration<SyringeExchangeConfiguration>();
        }

        public UserControlDataPacket GetNeedleTypeExchangeConfigurationPacket(System.Uri toolToConfigure)
        {
            return _configurationServiceAccess.GetUserControlDataFor(new NeedleTypeExchangeConfiguration(toolToConfigure, null));
        }

        /// <summary>
        /// The result of GetUserControlDataFor is returned here as an ExchangeDataPackage, not as a
        /// UserControlDataPacket.
        /// </summary>
        public ExchangeDataPackage GetClientConfiguration()
        {
            return _configurationServiceAccess.GetUserControlDataFor(new ClientConfiguration());
        }

        /// <summary>
        /// As the Obsolete message says, activating inside the factory, before the caller
        /// subscribes to NewDataCollected, can lose the first events. The parameterless overload
        /// avoids this.
        /// </summary>
        [Obsolete("Do Activate the Collector after the NewDataCollected event has been hocked up! If you don't you may miss an event call.")]
        public ControlDataCollector GetSchedulerStatusCollector(bool activate)
        {
            return SchedulerStatusControlCollectorFactory.CreateCollector(Driver, activate);
        }

        /// <summary>
        /// Always creates the collector inactive, so the caller can attach handlers first and then
        /// call Activate.
        /// </summary>
        public ControlDataCollector GetSchedulerStatusCollector()
        {
            return SchedulerStatusControlCollectorFactory.CreateCollector(Driver, false);
        }

        /// <summary>
        /// With activate true, Activate runs before this method returns, so handlers the caller
        /// attaches afterwards are not yet subscribed when collection starts. The same holds for
        /// the four getters below.
        /// </summary>
        public ControlDataCollector GetTrayStatusCollector(bool activate)
        {
            var trayStatusCollector = new TrayStatusControlCollector(Driver);
            if (activate)
                trayStatusCollector.Activate();
            return trayStatusCollector;
        }

        public ControlDataCollector GetTemperatureChartControlCollector(bool activate)
        {
            var temperatureChartControlCollector = new TemperatureChartControlCollector(Driver);
            if (activate)
                temperatureChartControlCollector.Activate();
            return temperatureChartControlCollector;

        }

        public ControlDataCollector GetValveDrivesControlCollector(bool activate)
        {
            var valveDriveControlCollector = new ValveDrivesControlCollector(Driver);
            if (activate)
                valveDriveControlCollector.Activate();
            return valveDriveControlCollector;
        }

        public ControlDataCollector GetToolStatusControlCollector(bool activate)
        {
            var toolStatusControlCollector = new ToolStatusControlCollector(Driver);
            if (activate)
                toolStatusControlCollector.Activate();
            return toolStatusControlCollector;

        }

        public ControlDataCollector GetLogbookControlCollector(bool activate)
        {
            var logbookControlCollector = new LogbookControlCollector(Driver);
            if (activate)
                logbookControlCollector.Activate();
            return logbookControlCollector;
        }
    }
}
