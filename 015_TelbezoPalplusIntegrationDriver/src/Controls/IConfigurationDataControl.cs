namespace Telbezo.Palplus.Integration.Driver.Controls
{
    /// <summary>
    /// Implemented by controls that take a configuration packet from the driver.
    /// </summary>
    public interface IConfigurationDataControl
    {
        /// <summary>
        /// Forwards the configuration data as a string to the control.
        /// </summary>
        /// <param name="configuration"></param>
        void SetConfiguration(UserControlDataPacket configurationPackage);
    }
}
