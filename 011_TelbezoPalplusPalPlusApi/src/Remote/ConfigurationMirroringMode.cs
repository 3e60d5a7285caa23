namespace Telbezo.Palplus.PalPlusApi.Remote
{
    /// <summary>
    /// Describes the mode in which configuration automirroring is performed.
    /// </summary>
    public enum ConfigurationMirroringMode
    {
        /// <summary>
        /// Never mirror configuration automatically. Specialist (maintenance) task must mirror
        /// the configuration explicitly.
        /// </summary>
        Never,

        /// <summary>
        /// Always mirror configuration, but only if it is either local (local machine is a server parent of the machine object space),
        /// or configuration update is available on machine (callback handler sends some commands).
        /// </summary>
        Always,

        /// <summary>
        /// Mirror configuration only if it is either local (local machine is a server parent of the machine object space),
        /// or automatic configuration updates are available on the remote machine.
        /// </summary>
        OnlyIfAutamaticUpdatesAvailableOnRobot
    }
}
