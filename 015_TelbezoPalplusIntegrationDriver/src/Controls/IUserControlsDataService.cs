using Telbezo.Palplus.Integration.Driver.Controls.Collectors;
using Telbezo.Palplus.Integration.Driver.Controls.MethodEditorConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.ToolConfigurations;
using Telbezo.Palplus.Integration.Driver.Controls.TrayConfigurations;

using Telbezo.Palplus.Integration.Driver.DataExchange;

using System.Collections.Generic;

namespace Telbezo.Palplus.Integration.Driver.Controls
{
    /// <summary>
    ///     Provides methods for communication to and from a UserControl
    /// </summary>
    public interface IUserControlsDataService
    {
        /// <summary>
        ///     Saves a result data packet
        /// </summary>
        /// <param name="resultDataPacket">
        ///     A UserControlDataPacket which contains configuration data that
        ///     shall be saved
        /// </param>
        void SaveUserControlData(UserControlDataPacket resultDataPacket);

        /// <summary>
        ///     Returns a UserControlDataPacket that contains a method editor
        ///     configuration
        /// </summary>
        /// <param name="methodName">
        ///     The method name for which the configuration
        ///     shall be returned
        /// </param>
        /// <returns>
        ///     A UserControlDataPacket that contains a method editor
        ///     configuration
        /// </returns>
        UserControlDataPacket GetMethodEditorConfigurationPacket (
            string methodName);

        /// <summary>
        ///     Returns an obsolete method editor configuration.
        /// </summary>
        /// <param name="methodName">Name of the method.</param>
        /// <returns>
        ///     An MethodEditorConfiguration that contains a method editor
        ///     configuration
        /// </returns>
        [System.Obsolete(
            "Use GetMethodEditorConfigurationPackage and SetConfiguration on the control instead.")]
        MethodEditorConfiguration GetMethodEditorConfiguration (string methodName);

        /// <summary>
        ///     Returns a UserControlDataPacket that contains a tray configuration
        /// </summary>
        /// <returns>
        ///     A UserControlDataPacket that contains a tray configuration
        /// </returns>
        UserControlDataPacket GetTrayConfigurationPacket ();

        /// <summary>
        ///     Returns a UserControlDataPacket that contains a valve drive
        ///     configuration
        /// </summary>
        UserControlDataPacket GetValveDriveConfigurationPacket();

        /// <summary>
        ///     Returns a UserControlDataPacket that contains a valve drive
        ///     configuration
        /// </summary>
        UserControlDataPacket GetValveDriveConfigurationPacket(
            List<string> configurations);

        /// <summary>
        ///     Returns an obsolete tray configuration.
        /// </summary>
        /// <returns>
        ///     A TrayConfiguration that contains a tray configuration
        /// </returns>
        [System.Obsolete(
            "Use GetTrayConfigurationPackage and SetConfiguration on the control instead.")]
        TrayConfiguration GetTrayConfiguration ();
        /// <summary>
        ///     Returns a UserControlDataPacket that contains configuration data for
        ///     a specific tool
        /// </summary>
        /// <param name="toolToConfigure">The tool for which the configuration data shall be returned</param>
        /// <returns>
        ///     A UserControlDataPacket containing configuration data for a
        ///     specific tool
        /// </returns>
        UserControlDataPacket GetToolConfigurationPacket (System.Uri toolToConfigure);

        /// <summary>
        ///     Returns a UserControlDataPacket that contains a list of all available
        ///     tools
        /// </summary>
        /// <returns>
        ///     A UserControlDataPacket that contains a list of all available
        ///     tools
        /// </returns>
        UserControlDataPacket GetToolsConfigurationPacket();

        /// <summary>
        ///     Returns the tool update configuration.
        /// </summary>
        /// <param name="toolToConfigure">The tool to configure.</param>
        /// <returns>
        ///     The configuration for the tool
        /// </returns>
        ToolUpdateConfiguration GetToolConfiguration (System.Uri toolToConfigure);

        /// <summary>
        ///     Returns a UserControlDataPacket that contains a Syringe exchange
        ///     configuration
        /// </summary>
        /// <param name="toolToConfigure">The tool for which the configuration shall be returned</param>
        /// <returns>
        ///     The configuration for the tool
        /// </returns>
        UserControlDataPacket GetSyringeExchangeConfigurationPacket (
            System.Uri toolToConfigure);

        /// <summary>
        ///     Returns the obsolete syringe exchange configuration.
        /// </summary>
        /// <param name="toolToConfigure">The tool to configure.</param>
        /// <returns>
        ///     The configuration for the tool
        /// </returns>
        [System.Obsolete(
            "Use GetSyringeExchangeConfigurationPackage and SetConfiguration on the control instead."
            )]
        SyringeExchangeConfiguration GetSyringeExchangeConfiguration (
            System.Uri toolToConfigure);

        /// <summary>
        ///     Gets the client configuration in PackageData format
        /// </summary>
        /// <returns>a PackageData obcject that contains the client configuration</returns>
        ExchangeDataPackage GetClientConfiguration ();

        /// <summary>
        /// Gets a status collector for the scheduler info widget
        /// </summary>
        /// <param name="activate">State of activation</param>
        /// <returns>Collector instance</returns>
        ControlDataCollector GetSchedulerStatusCollector (bool activate);

        /// <summary>
        /// Gets a status collector for the tray status overview widget
        /// </summary>
        /// <param name="activate">State of activation</param>
        /// <returns>Collector instance</returns>
        ControlDataCollector GetTrayStatusCollector (bool activate);

        /// <summary>
        /// Gets a status collector for the temperature chart widget
        /// </summary>
        /// <param name="activate">State of activation</param>
        /// <returns>Collector instance</returns>
        ControlDataCollector GetTemperatureChartControlCollector (
            bool activate);

        /// <summary>
        /// Gets a status collector for the valve drive status widget
        /// </summary>
        /// <param name="activate">State of activation</param>
        /// <returns>Collector instance</returns>
        ControlDataCollector GetValveDrivesControlCollector (bool activate);

        /// <summary>
        /// Gets a status collector for the tool status widget
        /// </summary>
        /// <param name="activate">State of activation</param>
        /// <returns>Collector instance</returns>
        ControlDataCollector GetToolStatusControlCollector (bool activate);
    }
}
