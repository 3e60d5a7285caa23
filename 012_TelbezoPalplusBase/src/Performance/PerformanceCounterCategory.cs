/*
 * Performance counter category flags; All is 0x3F, the union of all six single-bit categories.
 */
using System;

namespace Telbezo.Palplus.Base.Performance
{
    [Flags]
    public enum PerformanceCounterCategory
    {
        None = 0,
        Memory = 1,
        Process = 2,
        OS = 4,
        WorkLoad = 8,
        Communication = 0x10,
        PalBus = 0x20,
        All = 0x3F
    }
}
