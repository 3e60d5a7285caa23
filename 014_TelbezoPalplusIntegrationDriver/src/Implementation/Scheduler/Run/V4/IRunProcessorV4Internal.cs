/*
 * Extends the run processor contract with two more events: one for sample state changes and one
 * for sample action block updates.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Job.Strategies.Legacy;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4
{
    internal interface IRunProcessorV4Internal : IRunProcessorInternal
    {
        /// <summary>
        /// Occurs when the state of a sample changes.
        /// </summary>
        event EventHandler<RunProcessorSampleStateUpdatedArgs> OnSampleStateUpdated;
        /// <summary>
        /// Passes RunProcessorActionBlockUpdateArgs, separate from the sample state event above.
        /// </summary>
        event EventHandler<RunProcessorActionBlockUpdateArgs> OnSampleActionBlockUpdate;

        
    }
}
