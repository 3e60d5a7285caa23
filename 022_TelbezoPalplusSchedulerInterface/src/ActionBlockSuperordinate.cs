using System;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Represents a scheduler method category flag.
    /// </summary>
    [Flags]
    public enum ActionBlockSuperordinate
    {
        /// <summary>
        /// A robotic action.
        /// </summary>
        RoboticAction = 1 << 4,

        /// <summary>
        /// All types of wait.
        /// </summary>
        WaitOverlapped = 1 << 5,

        /// <summary>
        /// A setBusy.
        /// </summary>
        SetBusy = 1 << 6,

        /// <summary>
        /// An invokedActivity.
        /// </summary>
        InvokedActivities = 1 << 7,
    }
}
