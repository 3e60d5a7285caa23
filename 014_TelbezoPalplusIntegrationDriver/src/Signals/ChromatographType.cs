using System;

namespace Telbezo.Palplus.Integration.Driver.Signals
{
    /// <summary>
    /// Possible chromatograph types.
    /// </summary>
    [Flags]
    public enum ChromatographType
    {
        /// <summary>
        /// None chromatographic type.
        /// </summary>
        None = 0,
        /// <summary>
        /// Gas chromatography type.
        /// </summary>
        GC = 0x1,
        /// <summary>
        /// Liquid chromatography type.
        /// </summary>
        LC = 0x2,
        /// <summary>
        /// Gas and liquid chromatography type.
        /// </summary>
        All = GC | LC,
        /// <summary>
        /// Signal channel automatic compatibility
        /// </summary>
        Automatic = unchecked((int)0x80000000)
    }
}
