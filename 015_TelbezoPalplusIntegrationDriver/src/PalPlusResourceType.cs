namespace Telbezo.Palplus.Integration.Driver
{
    /// <summary>
    /// Represents the locable device resource type enumeration.
    /// Must be same values as in Telbezo.Palplus.Base.PalPlusResourceCategory!
    /// </summary>    
    public enum PalPlusResourceType
    {
        /// <summary>
        /// NoHead and Body share 0, so converting 0 back to a name may give either one.
        /// </summary>
        LeftHead = 0x01,
        RightHead = 0x02,
        NoHead = 0x0,
        Body = 0x0,
        Invalid = -1,
        /// <summary>
        /// The robot without a particular head.
        /// </summary>
        RobotOnly = 0x0,
        /// <summary>
        /// The whole robot (both heads).
        /// </summary>
        Robot = 0x03,
        // Head variants: the head bit (LeftHead/RightHead) plus a variant bit.
        LeftSyringe = 0x11,
        RightSyringe = 0x12,
        LeftLinearHead = 0x21,
        RightLinearHead = 0x22,
        LeftSyringeLeftXYZ = 0x41,
        RightSyringeRightXYZ = 0x42
    }
}
