namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Defines the mode for the touchdownfinding process.
    /// </summary>
    public enum TouchdownMode
    {
        /// <summary>
        /// The tip has to be mounted into the lower tip holder for detecting the touchdown and moves in z and w (or p in case with stack).
        /// </summary>
        Legacy,

        /// <summary>
        /// The tip can be mounted into the upper or lower tip holder for detecting the touchdown and moves in z and p, w is locked.
        /// </summary>
        TorqueMode
    }
}
