using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// The complete timing information holder of an action block.
    /// </summary>
    /// <remarks>Contains the complete timing information for detailed action block timing.</remarks>
    public interface ISampleCompleteTimingInformation : ISampleTimingInformation
    {
        /// <summary>
        /// Retrieves the detailed action block timing information.
        /// </summary>
        IEnumerable<IActionBlockCompleteTimingInformation> DetailedActionBlocks { get; }
    }
}
