using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// The complete timing information of an action block.
    /// </summary>
    /// <remarks>Contains all properties to determine the timing information of an ActionBlock, but no means of modification.</remarks>
    public interface IActionBlockCompleteTimingInformation : IActionBlockTimingInformation
    {
        /// <summary>
        /// Retrieves the timing information id.
        /// </summary>
        Guid TimingInfoId { get; }

        /// <summary>
        /// Retrieves the desired wait time.
        /// </summary>
        int DesiredWaitTime { get; }

        /// <summary>
        /// Retrieves the executing head.
        /// </summary>
        RobotHead ExecutingHead { get; }

        /// <summary>
        /// Retrieves the list of the direct predecessors.
        /// </summary>
        IEnumerable<Guid> DirectPredecessors { get; }

        /// <summary>
        /// Retrieves the list of the indirect predecessors.
        /// </summary>
        IEnumerable<Guid> IndirectPredecessors { get; }

        /// <summary>
        /// Retrive the prolongation tolerable in milliseconds before this action
        /// block will inevitably lead to a jitter which will corupt the sample.
        /// </summary>
        int? TolerableProlongation { get; }

        /// <summary>
        /// Retrieves the analyzer name.
        /// </summary>
        string AnalyzerName { get; }

        /// <summary>
        /// Retrieves the (potentially updated) start tim stamp for execution.
        /// </summary>
        DateTimeOffset StartTimeStamp { get; set; }

        /// <summary>
        /// The current state of the action block
        /// </summary>
        ActionBlockState State { get; set; }

        /// <summary>
        /// Retrieves the name of the duration parameter.
        /// </summary>
        string SampleListDurationParamName { get; }
    }
}
