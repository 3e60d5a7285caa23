using System;
using System.Collections.Generic;
using Telbezo.Palplus.Base;

namespace Telbezo.Palplus.SchedulerInterface.Sample
{
    /// <summary>
    /// The public interface of action blocks.
    /// </summary>
    public interface IActionBlock : IActionBlockCompleteTimingInformation, IDurationParameterHolder, IMaxDurationParameterHolder
    {
        /// <summary>
        /// Registers action block dependencies.
        /// </summary>
        /// <param name="guids">The dependendies to add.</param>
        /// <param name="areDirectPredecessors">If true, the given dependencie are registers as direct predecessors.</param>
        void RegisterPredecessors(IEnumerable<Guid> guids, bool areDirectPredecessors);

        /// <summary>
        /// Clears given action block dependencies.
        /// </summary>
        /// <param name="identification">The predecessor to remove.</param>
        void UnregisterPredecessor(Guid identification);
    }
}
