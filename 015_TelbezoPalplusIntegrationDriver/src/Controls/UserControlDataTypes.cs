namespace Telbezo.Palplus.Integration.Driver.Controls
{
    /// <summary>
    /// GUI Specific for driver configuration packet transmissions
    /// </summary>
    public enum UserControlDataTypes
    {
        ClientConfiguration,
        MethodEditorConfiguration,
        TrayConfiguration,
        NeedleTypeExchangeConfiguration,
        ToolUpdateConfiguration,
        ToolsUpdateConfiguration,
        ValveDriveConfiguration,
        /// <summary>
        /// Unknown is last, not zero, so a default-initialized value reads as ClientConfiguration.
        /// </summary>
        Unknown
    }
}
