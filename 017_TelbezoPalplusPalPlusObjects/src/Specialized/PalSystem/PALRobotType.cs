namespace Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem
{
    /// <summary>
    /// Represents Pal robot type.
    /// </summary>
    public enum PALRobotType
    {
        /// <summary>
        /// Represents a RTC robot.
        /// </summary>
        RTC,
        /// <summary>
        /// Represents a RSI robot.
        /// </summary>
        RSI,
        /// <summary>
        /// Represents a LSI robot.
        /// </summary>
        LSI,
        /// <summary>
        /// Represents a DualHead robot.
        /// </summary>
        DualHead,
        /// <summary>
        /// It's invalid as a special value.
        /// </summary>
        Invalid,

        Fully_Modular,
        Combi,
        Xyz,
        PetriTalk,
        LeftSyringe,
        RightSyringe
    };
}
