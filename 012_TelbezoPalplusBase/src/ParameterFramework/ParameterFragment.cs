/*
 * Combinable flags that choose which parameter fragments to read.
 */
using System;

namespace Telbezo.Palplus.Base.ParameterFramework
{
    [Flags]
    public enum ParameterFragment
    {
        None = 0,
        MemoryRead = 1,
        HardwareRead = 2,
        AvoidCache = 4,
        /// <summary>
        /// All is 3, which is MemoryRead plus HardwareRead; it excludes AvoidCache (4) and
        /// Attributes (8).
        /// </summary>
        All = 3,
        Attributes = 8
    }
}
