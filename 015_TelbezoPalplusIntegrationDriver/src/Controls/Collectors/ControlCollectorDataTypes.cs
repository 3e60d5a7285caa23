/*
 * Tags collector data packets by kind. The first seven members take implicit values 0 to 6 and
 * Undefined takes 7.
 */
namespace Telbezo.Palplus.Integration.Driver.Controls.Collectors
{
    /// <summary>
    /// GUI Specific for driver collection packet transmissions
    /// </summary>
    public enum ControlCollectorDataTypes
    {
        SchedulerStatusCollector,
        TrayStatusCollector,
        TemperatureChartControlCollector,
        ValveDrivesControlCollector,
        ToolStatusControlCollector,
        LogbookEntryCollector,
        ExchangeUpdateControlCollectorForClient,
        Undefined,
        /// <summary>
        /// None and the short names below are aliases that reuse earlier values, so they add no new
        /// values.
        /// </summary>
        None = Undefined,
        TrayStatus = TrayStatusCollector,
        TemperatureChart = TemperatureChartControlCollector,
        ValveDrives = ValveDrivesControlCollector,
        ToolStatus = ToolStatusControlCollector,
        Logbook = LogbookEntryCollector
    }
}
