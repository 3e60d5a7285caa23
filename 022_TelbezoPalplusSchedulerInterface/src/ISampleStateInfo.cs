using Telbezo.Palplus.Base;
using Telbezo.Palplus.SchedulerInterface.Sample;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Stores the basic information about a script statement while its execution. Can be serialized.
    /// </summary>
    public interface ISampleStateInfo : IXmlSerializable
    {
        /// <summary>
        /// Gets the sample id.
        /// </summary>
        string SampleId { get; }

        /// <summary>
        /// Gets the start time.
        /// </summary>
        DateTime StartTime { get; }

        /// <summary>
        /// Gets the end time.
        /// </summary>
        DateTime EndTime { get; }

        /// <summary>
        /// Gets the duration of this statement
        /// </summary>
        int Duration { get; }

        /// <summary>
        /// Gets the a list of all raised events since fittings were defined
        /// </summary>
        IEnumerable<IActionBlockTimingInformation> ActionBlocks { get; }

        /// <summary>
        /// Gets the execution mode of the assigned script.
        /// </summary>
        SampleExecutionMode Mode { get; }

        /// <summary>
        /// Gets the sample state.
        /// </summary>
        SampleState State { get; }
    }
}
