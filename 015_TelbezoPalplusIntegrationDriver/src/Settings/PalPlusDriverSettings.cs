using System;
using System.Collections.Generic;
using Telbezo.Palplus.Integration.Driver.Implementation;

namespace Telbezo.Palplus.Integration.Driver.Settings
{
    /// <summary>
    /// interface for driver settings
    /// </summary>
    public interface IPalPlusDriverSettings
    {
        /// <summary>
        /// All existing robot information center panel names
        /// </summary>
        /// <returns>collection of respective names</returns>
        IEnumerable<string> GetRobotInformationCenterPanels();

        /// <summary>
        /// Get popup visiblity
        /// </summary>
        /// <param name="robotInformationPanel">Panel name, see GetRobotInformationCenterPanels to ge a list of names</param>
        /// <returns>Visiblity</returns>
        InformationCenterPanelVisibility GetRobotInformationCenterPopUpVisiblity(string robotInformationPanel);

        /// <summary>
        /// Set visiblity by robot informatin center panel.
        /// </summary>
        /// <param name="robotInformationPanel">Panel name, see GetRobotInformationCenterPanels to ge a list of names</param>
        /// <param name="visibility">Visibility value</param>
        /// <returns></returns>
        bool SetRobotInformationCenterPopUpVisibility(string robotInformationPanel, InformationCenterPanelVisibility visibility);

        /// <summary>
        /// Setting to show all pop ups of robot information center collective.
        /// 
        /// Default value is False.
        /// </summary>
        bool ShowRobotInformationCenter { get; set; }

        /// <summary>
        /// Setting to simulate lab ware updated. If enabled this will notify the opcua status updates
        /// to palPlus client.
        /// 
        /// Default value is False.
        /// 
        /// </summary>
        bool EnableSimulatedNotificationUpdates { get; set; }

        /// <summary>
        /// Setting to simulate force inject endSignaled signal. 
        /// 
        /// RemainTime estimation subscribes after more than 90 percent of activity done. If value is in simulation mode 
        /// there is no injection signal. malfunching and result in endless http request an error after a few hours.
        /// 
        /// Add a simulation signal here to trigger estimation.
        /// 
        /// Default value null
        /// </summary>
        IModule SimulationInjectSignal { get; set; }

        /// <summary>
        /// PalPlus Scheduled Jobs execution time. This is for testing purpose only. In simulation mode execution time
        /// cannot estimated, therefore execution takes zero time )
        /// 
        /// see ScriptExecutionSimulationTime
        /// </summary>
        TimeSpan ScriptExecutionSimulationTime { get; set; }

        /// <summary>
        /// Default Activity Operation Timeout
        /// </summary>
        TimeSpan ActivityOperationTimeout { get; set; }

        /// <summary>
        /// Enable Ready Opcua Signal Simulation
        /// 
        /// see EnableReadySimulation
        /// </summary>
        bool EnableReadySignalSimulation { get; set; }
    }

    /// <summary>
    /// Enumeration value for information panel visiblity
    /// </summary>
    public enum InformationCenterPanelVisibility
    {
        /// <summary>
        /// Disabled is the enum default (0). Per-panel values are set with
        /// SetRobotInformationCenterPopUpVisibility, using a name from
        /// GetRobotInformationCenterPanels. ShowRobotInformationCenter, default False, governs all
        /// pop ups together.
        /// </summary>
        Disabled,
        WithoutPopUp,
        WithPopUp,
        WithPopUpOnErrorOnly,
        Unknown,
        Visible
    }
}
