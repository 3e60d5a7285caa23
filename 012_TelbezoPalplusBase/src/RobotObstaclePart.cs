using System;

namespace Telbezo.Palplus.Base
{
    /// <summary>
    /// Due to hardware differences during the Paradigm platform, it is possible that certain robot parts should not be 
    /// counted as obstacles in collision detection, or that all robot parts should avoid the potential obstacles if raised.
    /// The Tool Teaching Adapter is the first example where z-carriage, y-bar and z-cover should not be considered.
    /// </summary>
    [Flags]
    public enum RobotObstaclePart
    {
        None      = 0,
        ZCarriage = 1,
        ZCover    = 2,
        YBar      = 4,
        /// <summary>
        /// Must equal the OR of all single parts, 1|2|4 = 7; update it whenever a part is added.
        /// </summary>
        All       = 7               // ZCarriage | ZCover | YBar
    }
}
