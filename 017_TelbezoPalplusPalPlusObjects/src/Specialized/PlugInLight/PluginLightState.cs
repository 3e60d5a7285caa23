namespace Telbezo.Palplus.PalPlusObjects.Specialized.PlugInLight
{
    /// <summary>
    /// Represents the current state of the PlugIn Light.
    /// </summary>
    public enum PluginLightState
    {
        /// <summary>
        /// The plugin light is activating right now. Note that the plugin might not have started to
        /// enable the outputs yet when this state is returned first.
        /// </summary>
        Activating,

        /// <summary>
        /// The plugin is active and enables the required outputs.
        /// </summary>
        Activated,

        /// <summary>
        /// The tower light is Stopping right now. Note that the plugin might not have stopped to
        /// disable the outputs yet when this state is returned first.
        /// </summary>
        Stopping,

        /// <summary>
        /// The tool light controller has Stopped.
        /// </summary>
        Stopped,

        /// <summary>
        /// Indicates that an error occurred and the PlugIn execution has been aborted.
        /// </summary>
        Error,

        /// <summary>
        /// The tool light is disabled for certain reason.
        /// </summary>
        Disabled,

        Undefined,
        Unknown,
        Connected,
        NotLicensed,
        InProgress,
        NotInstalled,
        Ok,
        ToRemove
    }
}
