using System;

namespace Telbezo.Palplus.PalPlusObjects.Specialized.PalSystem
{
    /// <summary>
    /// Describes the different special features for heads.
    /// </summary>
    [Flags]
    public enum HeadSpecialFetures
    {
        /// <summary>
        /// No specal feature is present.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// The head is a smart syringe.
        /// </summary>
        SmartSyringe = 0x02,

        /// <summary>
        /// The head's plunger can be changed.
        /// </summary>
        PlungerChange = 0x04
    }
}
