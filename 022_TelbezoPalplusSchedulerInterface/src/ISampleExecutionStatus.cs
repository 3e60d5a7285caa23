using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Telbezo.Palplus.SchedulerInterface
{
    /// <summary>
    /// Stores the state of the scheduler.
    /// </summary>
    public interface ISampleExecutionStatus : IXmlSerializable
    {
        /// <summary>
        /// Gets a value indicating whether the scheduler is busy.
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// Gets the history of executed samples
        /// </summary>
        IEnumerable<ISampleStateInfo> SampleStates { get; }

        /// <summary>
        /// Gets the time when the scheduler has been started
        /// </summary>
        DateTime ExecutionStartTime { get; }
    }
}
