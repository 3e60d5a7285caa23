namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// The names are C# constants, so their values are compiled into every assembly that uses them.
    /// Changing a value requires rebuilding those assemblies, and anything matching on the strings
    /// must match them exactly, including case.
    /// </summary>
    public class ActivityEvents
    {
        /// <summary>
        /// Fired when a Vial is begin to placed into the gripper
        /// </summary>
        public const string TransportVialPutTargetBegin = "TransportVialPutTargetBegin";

        /// <summary>
        /// Fired when the pipette starts to waiting for overlap.
        /// </summary>
        public const string WaitOverlap = "WaitOverlap";

        /// <summary>
        /// Fired when the needle is about to penetrate an object (like a vial or a well).
        /// </summary>
        public const string PenetrateObject = "PenetrateObject";

        /// <summary>
        /// Fired when PAL starts to aspirate.
        /// </summary>
        public const string AspirateBegin = "AspirateBegin";

        /// <summary>
        /// Fired when the SPME Adsorb begin
        /// </summary>
        public const string SpmeAdsorbBegin = "SpmeAdsorbBegin";

        /// <summary>
        /// Fired when the SPME Adsorb ends
        /// </summary>
        public const string SpmeAdsorbEnd = "SpmeAdsorbEnd";

        /// <summary>
        /// Fired when the activity is in tuning state (when PalAgent.ContinueActivity is called).
        /// </summary>
        /// <remarks>
        /// This should be used to stop some triggers when PAL is paused, e.g. SPME/Fiber trigger.
        /// </remarks>
        public const string ActivityJittering = "ActivityJittering";
    }
}
