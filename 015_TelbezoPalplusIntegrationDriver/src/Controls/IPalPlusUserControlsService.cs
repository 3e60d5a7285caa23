using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.DataExchange;

namespace Telbezo.Palplus.Integration.Driver.Controls
{
    /// <summary>
    /// The userControlsService are responsible for receiving data for the Gui controls from the backend controller (e.g. driver).
    /// The UserControlService is available via the Driver instance.
    /// </summary>
    public interface IPalPlusUserControlsService
    {
        /// <summary>
        /// Sends an edited packet back. It pairs with the packet getters below.
        /// </summary>
        void SaveUserControlData(UserControlDataPacket resultDataPacket);
       
        /// <summary>
        /// Packet for one method, selected by methodName.
        /// </summary>
        UserControlDataPacket GetMethodEditorConfigurationPacket(string methodName);

        UserControlDataPacket GetLogbookPacket();

        UserControlDataPacket GetTrayConfigurationPacket();

        UserControlDataPacket GetValveDriveConfigurationPacket();

        /// <summary>
        /// Overload that takes a list of configuration names.
        /// </summary>
        UserControlDataPacket GetValveDriveConfigurationPacket(List<string> configurations);

        /// <summary>
        /// Tool-specific packets are addressed by the tool's module Uri.
        /// </summary>
        UserControlDataPacket GetToolConfigurationPacket(Uri toolToConfigure);

        UserControlDataPacket GetToolsConfigurationPacket();

        /// <summary>
        /// Returns the typed tool configuration directly instead of wrapping it in a packet.
        /// </summary>
        ToolUpdateConfiguration GetToolConfiguration(Uri toolToConfigure);

        UserControlDataPacket GetSyringeExchangeConfigurationPacket(Uri toolToConfigure);

        UserControlDataPacket GetNeedleTypeExchangeConfigurationPacket(Uri toolToConfigure);

        UserControlDataPacket GetPlungerExchangeConfigurationPacket(Uri toolToConfigure);

        /// <summary>
        /// Same package type that IRemoteService.PreConnect and Connect accept.
        /// </summary>
        ExchangeDataPackage GetClientConfiguration();

        /// <summary>
        /// Gets data collector for the status info of the jobs.
        /// </summary>
        /// <param name="activate">
        ///     if true, the collector will be activated and will start collecting data immediately.
        ///     if false, the collector will need to be activated via data collector NewData event registration.
        /// </param>
        /// <returns>ControlDataCollector</returns> 
        [Obsolete("Do Activate the Collector after the NewDataCollected event has been hocked up!")]
        ControlDataCollector GetSchedulerStatusCollector(bool activate);

        /// <summary>
        /// Gets data collector for the status info of the jobs.
        /// For the SchedulerStatusCollector it is recommended to register for the NewData Collected event in the UserControl before activation!
        /// The Collector is activated by default. Thus the collector will start collecting data immediately.
        /// </summary>
        /// <returns>ControlDataCollector</returns>
        ControlDataCollector GetSchedulerStatusCollector();

        /// <summary>
        /// Gets data collector for the content of the tray (<seealso cref="TrayViewModel"/>).
        /// Tray data is available upon collector activation, state later updates are due to the TrayStateChanged Event.
        /// </summary>
        /// <returns>ControlDataCollector</returns> 
        ControlDataCollector GetTrayStatusCollector(bool activate);

        /// <summary>
        /// Gets a collector for the current temperature chart data.
        /// </summary>
        /// <returns>TemperatureChartViewModel</returns> 
        ControlDataCollector GetTemperatureChartControlCollector(bool activate);

        /// <summary>
        /// Gets a collector for the current valve driver states.
        /// </summary>
        /// <returns>ValveDrivesViewModel</returns> 
        ControlDataCollector GetValveDrivesControlCollector(bool activate);

        /// <summary>
        /// Gets a collector for the current tool positions and attached syringe types.
        /// </summary>
        /// <returns>ToolStatusViewModel</returns> 
        ControlDataCollector GetToolStatusControlCollector(bool activate);

        /// <summary>
        /// Gets a collector for the current tool positions and attached syringe types.
        /// </summary>
        /// <returns>ToolStatusViewModel</returns> 
        ControlDataCollector GetLogbookControlCollector(bool activate);
    }    
}
