using System;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Subsystems of the LC system that may be specified to be visible.
    /// The values are the same as those of VisibilityLevels.
    /// </summary>
    [Flags]
    public enum VisibilityComponents
    {
        /// <summary>
        /// Bits must stay equal to the VisibilityLevels values built from them.
        /// </summary>
        Machine  = 1 << 0,
        Terminal = 1 << 1,
        Driver   = 1 << 2
    }
}
