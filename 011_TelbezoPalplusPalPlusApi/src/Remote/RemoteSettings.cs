/*
 * Holds advanced client options with their defaults: the object-description cache is on,
 * configuration mirroring is Always, and the event-recovery window is 12 hours. The
 * recovery-window setter rejects anything below 30 minutes. Clone makes a shallow copy, and since
 * every field is a value type or an enum, the copy does not share state with the original.
 */
namespace Telbezo.Palplus.PalPlusApi.Remote {
    using System;    

    /// <summary>
    /// A Class containing advanced settings for the Palplus-Remote Lib-
    /// </summary>
    public class RemoteSettings {
        public RemoteSettings() {
            this.UseObjectsDescriptionCache = true;
            this.UseConfigurationMirroring = ConfigurationMirroringMode.Always;

            // The value goes through the setter, and 12 hours passes its check.
            this.MaximalInterruptedTimeToRecoverEventMessages = TimeSpan.FromHours(12);

        }

        /// <summary>
        /// Gets or Sets if descriptions from machine objects should be cached on the client.
        /// </summary>
        public bool UseObjectsDescriptionCache { get; set; }

        /// <summary>
        /// Gets or Sets weather device configurations on the server should be mirrored on the client stored.
        /// </summary>
        public ConfigurationMirroringMode UseConfigurationMirroring { get; set; }

        /// <summary>
        /// The PalPlus-Remote Lib keeps track of the last received gloabal/user event message (since the session was established).
        /// After a communication failure with the remote machine, the local lib can try to recover missed event messages directly after
        /// a reconnect was possible by requesting the web-service to enqueues again missed messages into the event dispatcher.
        /// <para>The default value is 12 hours and the minimal value is 30 minutes</para>
        /// </summary>
        public TimeSpan MaximalInterruptedTimeToRecoverEventMessages {
            get {
                return this._maximalInterruptedTimeToStillReceiveEventMessages;
            }
            set {                
                // For example, 29 minutes or any negative span throws, and exactly 30 minutes is
                // accepted.
                if(value.TotalMinutes < 30) {
                    throw new ArgumentOutOfRangeException("Cannot be less than half an hour!");
                }
                this._maximalInterruptedTimeToStillReceiveEventMessages = value;
            }
        }

        /// <summary>
        /// Backing field for the recovery window. It is assigned only through the validating
        /// setter.
        /// </summary>
        TimeSpan _maximalInterruptedTimeToStillReceiveEventMessages;

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        internal RemoteSettings Clone() {
            // MemberwiseClone copies the bool, the enum and the TimeSpan by value, so the settings
            // of the clone can change on their own.
            return (RemoteSettings) this.MemberwiseClone();
        }
    }
}
