using System;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// The JobProcessingInstruction define how the job (or job prototype in the CAP pipeline) should 
    /// be scheduled and processed
    /// </summary>
    [Flags]
    public enum JobProcessingInstruction
    {
        // No instruction at all
        None = 0,
        /// <summary>
        /// Flag values are powers of two, so instructions combine with bitwise OR; None (zero)
        /// means no flags set.
        /// </summary>
        Overlappable = 8,
        HasToWaitForChromatographBeforeStart = 4,
        HasToWaitForCdsBeforeStart = 2,
        UsingBothHeads = 16
    }
}
