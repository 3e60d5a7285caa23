/*
 * Creates run processors for job processors by handing each one to RunProcessor.Create, which
 * picks the V3 or V4 variant from the processor's features.
 */
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using NLog;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V3;
using Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run.V4;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler.Run
{
    internal class RunProcessorFactory : IRunProcessorFactory
    {
        #region Implementation of IRunProcessorFactory

        public IRunProcessorInternal CreateRunProcessor( IJobProcessorInternal jobProcessor )
        {
            return RunProcessor.Create( jobProcessor );
        }

        #endregion
    }
}
