using System.Collections.Generic;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// The timing information of one sample.
    /// </summary>
    public interface ISampleTimingInformation
    {
        /// <summary>
        /// The timing information of the action blocks of the sample.
        /// </summary>
        IEnumerable<IActionBlockTimingInformation> ActionBlocks { get; }

        /// <summary>
        /// The sample id.
        /// </summary>
        string SampleId { get; }

        /// <summary>
        /// The starting time of the sample.
        /// </summary>
        int StartTime { get; }
    }
}
